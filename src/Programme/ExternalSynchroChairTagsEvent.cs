/*
 * Message records for chair-tag synchronisation: an event listing participant, session and tag
 * references per entry, and an acknowledgement with an optional error message.
 */
namespace dalrimex.ExternalSynchro.Core.Programme;

using dalrimex.Bus.Saga.Contracts;

public static class ExternalSynchroChairTagsEvent
{
    public sealed record CreatedOrUpdated(
        Guid EventId,
        IEnumerable<Data> Data
    );
    public sealed record Ack : CorrelatedByGuid, Interfaces.IAck
    {
        public string? ErrorMessage { get; set; }
    }

    public sealed record Data
    {
        public required string ParticipantExternalReference { get; set; }
        public required string SessionExternalReference { get; set; }
        /// <summary>
        /// Starts as an empty sequence, so an entry created without tags holds no null here unless
        /// one is assigned.
        /// </summary>
        public IEnumerable<string> TagExternalReferences { get; set; } = [];
    }
}
