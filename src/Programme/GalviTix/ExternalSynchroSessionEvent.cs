/*
 * Defines the GalviTix session event: CreatedOrUpdated closes the shared generic base over the
 * local Data record, which adds a room reference, schedule, status, audience and privacy fields to
 * the shared session payload.
 */
using System;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.Programme.Core.Domain.Sessions;

namespace dalrimex.ExternalSynchro.Core.Programme.GalviTix;

public static class ExternalSynchroSessionEvent
{
    public record CreatedOrUpdated : ExternalSynchroSessionEventBase.CreatedOrUpdated<Data>;

    public record Data : ExternalSynchroSessionEventBase.Data,
        ISynchroRoomExternalReference
    {
        public string? RoomExternalReference { get; set; }

        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Not nullable, so an unset Status holds the enum's zero value rather than null.
        /// </summary>
        public SessionStatus Status { get; set; }
        public string? OrganizedBy { get; set; }
        public string? Description { get; set; }
        public DateTime? PublicationDate { get; set; }
        public int? ExpectedAudience { get; set; }
        public bool? IsPrivate { get; set; }
    }
}
