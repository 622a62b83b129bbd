/*
 * Message records for syncing an external type: a batch of created or updated entries, the
 * complete list of external references, and an acknowledgement with an optional error message.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Abstracts;

public static class ExternalSynchroTypeEvent
{
    public sealed record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data);

    public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);

    public sealed record Ack: CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }

    /// <summary>
    /// Entries must be built with both an ExternalReference and a Name; Order may be left null.
    /// </summary>
    public sealed record Data: ISynchroExternalReference
    {
        public required string ExternalReference { get; set; }
        public required string Name { get; set; }
        public int? Order { get; set; }
    }
}
