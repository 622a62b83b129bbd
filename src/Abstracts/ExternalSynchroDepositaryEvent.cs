/*
 * Groups the depositary synchronisation messages: a batch of created or updated entries, a full
 * set of external references, an acknowledgement with an optional error, and the entry shape.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Abstracts;

public static class ExternalSynchroDepositaryEvent
{
    public sealed record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data)
    {
    }

    public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences)
    {
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }

    public sealed record Data : ISynchroExternalReference
    {
        /// <summary>
        /// Required, so every initializer must set it, while the three name and email fields may
        /// stay null.
        /// </summary>
        public required string ExternalReference { get; set; }
        public string? Firstname { get; set; }
        public string? Lastname { get; set; }
        public string? Email { get; set; }
    }
}
