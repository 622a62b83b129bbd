/*
 * Groups the room synchronisation messages: a batch of created or updated rooms, the full list of
 * external references, and an acknowledgement that may carry an error message.
 */
using dalrimex.Bus.Saga.Contracts;
using dalrimex.Bus.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Programme;

public static class ExternalSynchroRoomEvent
{
    public sealed record CreatedOrUpdated(Guid EventId, IEnumerable<ExternalSynchroRoomEvent.Data> Data);

    public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }

    public sealed record Data : ISynchroExternalReference
    {
        public Data()
        {
            // Capacity starts as Undefined rather than null unless an object initializer assigns
            // it.
            Capacity = Settable<int?>.Undefined;
        }

        /// <summary>
        /// Callers must set the reference and the name in an object initializer, because both are
        /// required.
        /// </summary>
        public required string ExternalReference { get; set; }
        public required string Name { get; set; }
        public Settable<int?> Capacity { get; set; }
    }
}
