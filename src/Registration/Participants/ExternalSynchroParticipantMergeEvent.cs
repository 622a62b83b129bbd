/*
 * Defines a batch message that pairs each old external reference for an event with the final
 * reference it merges into, plus an acknowledgement reply with optional error text.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Registration.Participants;

public static class ExternalSynchroParticipantMergeEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        public Guid EventId { get; set; }
        public IList<Data> Data { get; set; } = new List<Data>();

        public CreatedOrUpdated() { }

        public CreatedOrUpdated(Guid eventId, IEnumerable<Data> data)
        {
            EventId = eventId;
            // ToList copies the sequence, so later changes to the caller's source don't reach the
            // message.
            Data = data.ToList();
        }
    };

    public sealed record Data
    {
        public required string OldExternalReference { get; set; } = null!;
        public required string FinalExternalReference { get; set; } = null!;
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
