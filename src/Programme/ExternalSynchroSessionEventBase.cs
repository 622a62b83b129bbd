/*
 * Defines the session counterparts of the presentation messages. Here the created-or-updated
 * members are required and init-only, so every initializer must set them and they cannot change
 * afterwards. Session items have no session reference or order.
 */
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using OneOf;

namespace dalrimex.ExternalSynchro.Core.Programme;

public static class ExternalSynchroSessionEventBase
{
    public abstract record CreatedOrUpdated<TData> where TData : Data
    {
        public required Guid EventId { get; init; }
        public required string FormKey { get; init; }
        /// <summary>
        /// Because the property is required, the empty default never survives an initializer, which
        /// must supply its own sequence.
        /// </summary>
        public required IEnumerable<TData> Data { get; init; } = Enumerable.Empty<TData>();
    }

    public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);

    public sealed record Ack : CorrelatedByGuid, dalrimex.ExternalSynchro.Core.Interfaces.IAck
    {
        public string ErrorMessage { get; set; }
    }

    public abstract record Data : ISynchroExternalReference
    {
        public string ExternalReference { get; set; } = string.Empty;

        public string Code { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Each entry holds either a single string or a list of strings; the map starts empty.
        /// </summary>
        public IDictionary<string, OneOf<string, List<string>>> Values { get; set; } = new Dictionary<string, OneOf<string, List<string>>>();
    }
}
