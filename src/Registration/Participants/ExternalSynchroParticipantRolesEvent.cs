/*
 * Defines the messages for setting a participant's roles by external references: CreatedOrUpdated
 * carries an operation id and a batch of Data items, and Ack answers with an optional error
 * message.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using OneOf;

namespace dalrimex.ExternalSynchro.Core.Registration.Participants;

public static class ExternalSynchroParticipantRolesEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        public CreatedOrUpdated()
        {
        }

        public CreatedOrUpdated(Guid operationId, IEnumerable<Data> data)
        {
            // ToList runs the sequence once into a list; a null argument throws.
            Data = data.ToList();
            OperationId = operationId;
        }
        
        public Guid OperationId { get; set; }
       
        public IList<Data> Data { get; set; } = new List<Data>();
    }

    public sealed record Data
    {
        public required string ParticipantExternalReference { get; set; }
        /// <summary>
        /// Starts as an empty array, so an item given no roles holds an empty array and not null.
        /// </summary>
        public string[] RoleExternalReferences { get; set; } = [];
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
