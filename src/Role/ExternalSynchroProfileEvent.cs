/*
 * Holds the messages for syncing external profiles: a batch of created or updated profile data
 * tagged with an event id, the full list of external references for an operation, and an
 * acknowledgement carrying an error message.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace dalrimex.ExternalSynchro.Core.Role;

public static class ExternalSynchroProfileEvent
{
    public record CreatedOrUpdated : IDataMessage<Data>
    {
        public CreatedOrUpdated() { }
        public CreatedOrUpdated(Guid eventId, IEnumerable<Data> data)
        {
            // Copies the incoming sequence into a new list, so later changes to the caller's
            // collection do not reach the message.
            Data = [.. data];
            EventId = eventId;
        }

        public Guid EventId { get; set; }

        /// <summary>
        /// Starts as an empty list, so a message built with the parameterless constructor never has
        /// null data.
        /// </summary>
        public IList<Data> Data { get; set; } = [];
    }

    public record Data : ISynchroExternalReference 
    {
        public required string ExternalReference { get; set; }
        public required string Name { get; set; }
    }

	public record AllExternalReferences(Guid OperationId, IEnumerable<string> ExternalReferences);

	public record Ack : CorrelatedByGuid, IAck
    {
        public Ack() { }

        public string ErrorMessage { get; set; }
    }
}
