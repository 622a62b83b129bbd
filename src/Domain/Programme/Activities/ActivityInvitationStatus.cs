namespace dalrimex.Programme.Core.Domain.Activities;

/// <summary>
/// Enum with no named members; tests build a value with (ActivityInvitationStatus)1.
/// </summary>
public enum ActivityInvitationStatus
{
}
