using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Programme;

/// <summary>
/// Contracts for session tag synchronization between the platform and external systems.
/// </summary>
public static class ExternalSynchroSessionTagsEvent
{
    /// <summary>
    /// Data contract for session tag synchronization.
    /// </summary>
    public sealed record Data
    {
        /// <summary>
        /// External reference of the session.
        /// </summary>
        public required string SessionExternalReference { get; set; }

        /// <summary>
        /// External references of the tags assigned to the session.
        /// </summary>
        public IEnumerable<string> TagExternalReferences { get; set; } = [];
    }


    /// <summary>
    /// Event to create or update session tags from an external system.
    /// </summary>
    public sealed record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data);

    /// <summary>
    /// Acknowledgement for session tag synchronization.
    /// </summary>
    public sealed record Ack : CorrelatedByGuid, IAck
    {
        /// <summary>
        /// Error message if synchronization failed.
        /// </summary>
        public string? ErrorMessage { get; set; }
    }
}
