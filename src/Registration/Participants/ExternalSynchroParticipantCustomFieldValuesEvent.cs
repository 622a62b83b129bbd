/*
 * Defines the messages for syncing participant custom field values: a batch of per-participant
 * values tagged with an operation id, a list of every external reference for an operation, and an
 * acknowledgement that can carry an error message.
 */
using System.Diagnostics.CodeAnalysis;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Registration.Participants;

public static class ExternalSynchroParticipantCustomFieldValuesEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        public CreatedOrUpdated()
        {
        }

        public CreatedOrUpdated(IEnumerable<Data> data, Guid operationId)
        {
            // ToList enumerates the incoming sequence once and stores it as a new list.
            Data = data.ToList();
            OperationId = operationId;
        }

        public Guid OperationId { get; set; }
        public IList<Data> Data { get; set; } = new List<Data>();
    }

    public record AllExternalReferences(Guid OperationId, IEnumerable<string> ExternalReferences);

    public sealed record Data
    {
        public Data()
        {
        }

        /// <summary>
        /// The with-expression copy constructor needs SetsRequiredMembers to satisfy the required
        /// ParticipantExternalReference; Values is assigned by reference, so both copies share one
        /// dictionary.
        /// </summary>
        [SetsRequiredMembers]
        private Data(Data original)
        {
            ParticipantExternalReference = original.ParticipantExternalReference;
            Values = original.Values;
        }

        public required string ParticipantExternalReference { get; set; }
        public IDictionary<string, List<string>> Values { get; set; } = new Dictionary<string, List<string>>();
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public Ack()
        {
        }

        /// <summary>
        /// Passes the original to the base copy constructor, then copies ErrorMessage.
        /// </summary>
        private Ack(Ack original) : base(original)
        {
            ErrorMessage = original.ErrorMessage;
        }

        public string? ErrorMessage { get; set; }
    }
}
