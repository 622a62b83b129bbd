namespace dalrimex.Participant.Core.Domain.Participants;

/// <summary>
/// Enum with no named members; tests build a value with (ParticipantInvitationStatus)1.
/// </summary>
public enum ParticipantInvitationStatus
{
}
