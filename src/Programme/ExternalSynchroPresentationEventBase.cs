/*
 * Defines the message records for synchronising presentations: a generic created-or-updated event
 * carrying a batch of items under a form key, a message listing external references, and an
 * acknowledgement that derives from CorrelatedByGuid and carries an error message. Each item holds
 * references, code, title, order and a keyed value map.
 */
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using OneOf;

namespace dalrimex.ExternalSynchro.Core.Programme;

public static class ExternalSynchroPresentationEventBase
{
    public abstract record CreatedOrUpdated<TData> where TData : Data
    {
        public Guid EventId { get; set; }
        public string FormKey { get; set; }
        /// <summary>
        /// Starts as an empty sequence, so an event built without items has no elements rather than
        /// a null Data.
        /// </summary>
        public IEnumerable<TData> Data { get; set; } = Enumerable.Empty<TData>();
    }

    public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);

    public sealed record Ack : CorrelatedByGuid, dalrimex.ExternalSynchro.Core.Interfaces.IAck
    {
        public string ErrorMessage { get; set; }
    }

    public abstract record Data : ISynchroExternalReference
    {
        public string ExternalReference { get; set; } = string.Empty;

        public string SessionExternalReference { get; set; } = string.Empty;

        public string Code { get; set; }

        public string Title { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Each entry holds either a single string or a list of strings; the map starts empty.
        /// </summary>
        public IDictionary<string, OneOf<string, List<string>>> Values { get; set; } = new Dictionary<string, OneOf<string, List<string>>>();
    }
}
