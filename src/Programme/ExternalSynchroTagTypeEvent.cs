/*
 * Message records for tag type synchronisation: a batch of created or updated tag types, the full
 * list of external references, and an acknowledgement correlated to the request.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.Programme.Core.Domain.TagTypes;

namespace dalrimex.ExternalSynchro.Core.Programme;

public static class ExternalSynchroTagTypeEvent
{
    public sealed record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data);

    public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }

    public sealed record Data : ISynchroExternalReference
    {
        public Data() : base()
        {
            // Order, Min and Max start as Undefined, so a message that omits them can be told
            // apart from one that gives a value, including null for Min and Max.
            Order = Settable<int>.Undefined;
            Min = Settable<int?>.Undefined;
            Max = Settable<int?>.Undefined;
        }

        public required string ExternalReference { get; set; }

        public required string Label { get; set; }

        public ProgrammeEntity ProgrammeEntity { get; set; }

        public Settable<int> Order { get; set; }

        public Settable<int?> Min { get; set; }

        public Settable<int?> Max { get; set; }
    }
}
