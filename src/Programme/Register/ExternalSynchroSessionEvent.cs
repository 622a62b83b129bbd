/*
 * Defines the session event payload for this source, carrying a room link, timing, status,
 * visibility and ordering on top of the shared session fields.
 */
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.Programme.Core.Domain.Sessions;

namespace dalrimex.ExternalSynchro.Core.Programme.Register;

public static class ExternalSynchroSessionEvent
{
    /// <summary>
    /// Implementing ISynchroRoomExternalReference exposes RoomExternalReference through that
    /// interface.
    /// </summary>
    public record Data : ExternalSynchroSessionEventBase.Data, ISynchroRoomExternalReference
    {
        public string RoomExternalReference { get; set; } = null!;
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public SessionStatus Status { get; set; }
        public string OrganizedBy { get; set; } = null!;
        public string Description { get; set; } = null!;
        /// <summary>
        /// Nullable, unlike IsWholeProgramme, so an absent value stays distinct from false.
        /// </summary>
        public bool? IsPrivate { get; set; }
        public bool IsWholeProgramme { get; set; }
        public int Order { get; set; }
    }

    public record CreatedOrUpdated : ExternalSynchroSessionEventBase.CreatedOrUpdated<Data>
    {
    }
}
