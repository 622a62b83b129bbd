/*
 * Contracts that link each abstract, by its external reference, to a set of keyword external
 * references, plus an Ack with an optional ErrorMessage.
 */
using dalrimex.Bus.Saga.Contracts;

namespace dalrimex.ExternalSynchro.Core.Abstracts;

public static class ExternalSynchroAbstractKeywordsEvent
{
    public sealed record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data);

    public sealed record Data
    {
        public required string AbstractExternalReference { get; set; }
        public string[] KeywordExternalReferences { get; set; }


        public Data()
        {
            // Starts as an empty array, so a Data built without keywords holds an empty array, not
            // null.
            KeywordExternalReferences = [];
        }
    }

    public sealed record Ack : CorrelatedByGuid, Interfaces.IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
