/*
 * Message records for syncing themes from an external source: a batch of created or updated
 * themes, the full list of external references, and an acknowledgement with an optional error
 * message.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Abstracts;

public static class ExternalSynchroThemeEvent
{
    public sealed record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data);

    public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        /// <inheritdoc />
        public string? ErrorMessage { get; set; }
    }

    /// <summary>
    /// A theme item is keyed by its external reference, and its name must also be set when it is
    /// created.
    /// </summary>
    public sealed record Data : ISynchroExternalReference
    {
        /// <inheritdoc />
        public required string ExternalReference { get; set; }

        public required string Name { get; set; }
    }
}
