/*
 * Defines the messages for linking a participant to a profile by external references:
 * CreatedOrUpdated carries an operation id and a batch of Data pairs, and Ack answers with an
 * optional error message.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using OneOf;

namespace dalrimex.ExternalSynchro.Core.Registration.Participants;

public static class ExternalSynchroParticipantProfileEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        public CreatedOrUpdated()
        {
        }

        public CreatedOrUpdated(Guid operationId, IEnumerable<Data> data)
        {
            // ToList runs the sequence once into a list, so the message holds a list and not a
            // lazy sequence; a null argument throws.
            Data = data.ToList();
            OperationId = operationId;
        }

        public Guid OperationId { get; set; }

        public IList<Data> Data { get; set; } = new List<Data>();
    }

    public sealed record Data
    {
        public required string ParticipantExternalReference { get; set; }
        public required string ProfileExternalReference { get; set; }
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
