/*
 * Message records for syncing theme keyword links, where each item ties one theme's external
 * reference to its keyword external references, plus an acknowledgement record.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Abstracts;

public static class ExternalSynchroThemeKeywordsEvent
{
    public sealed record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data);

    public sealed record Data
    {
        public required string ThemeExternalReference { get; set; }

        /// <summary>
        /// Defaults to an empty array, so an item created without keywords holds none rather than
        /// null.
        /// </summary>
        public string[] KeywordExternalReferences { get; set; } = [];
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        /// <inheritdoc />
        public string? ErrorMessage { get; set; }
    }
}
