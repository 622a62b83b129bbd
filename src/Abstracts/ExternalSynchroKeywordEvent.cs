/*
 * Groups the keyword synchronisation messages: a batch of created or updated keywords, a full set
 * of external references, an acknowledgement with an optional error, and the keyword entry.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Abstracts;

public static class ExternalSynchroKeywordEvent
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
        public required string ExternalReference { get; set; }
        /// <summary>
        /// Required like the reference, so an initializer must set both.
        /// </summary>
        public required string Name { get; set; }
    }
}
