/*
 * Defines the custom field value messages: a batch of rows tied to an operation id, a list of
 * external references under an operation id, and an acknowledgement with an optional error
 * message.
 */
namespace dalrimex.ExternalSynchro.Core.Registration.Register;

using dalrimex.Participant.Core.Domain.Participants;
using System.Linq;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

public static class ExternalSynchroCustomFieldValueEvent
{
    public record CreatedOrUpdated : IDataMessage<Data>
    {
        public CreatedOrUpdated()
        {
        }
        public CreatedOrUpdated(IEnumerable<Data> data, Guid operationId)
        {
            // ToList enumerates the input once and stores a list, so a lazy query passed in is not
            // re-run when Data is read.
            this.Data = data.ToList();
            this.OperationId = operationId;
        }

        public Guid OperationId { get; set; }

        public IList<Data> Data { get; set; } = new List<Data>();
    }

    public record AllExternalReferences(Guid OperationId, IEnumerable<string> ExternalReferences);

    public record Data
    {
        public string ParticipantExternalReference { get; set; } = string.Empty;

        /// <summary>
        /// Every value is a list, even for one entry, unlike the string-or-list map on participant
        /// rows.
        /// </summary>
        public IDictionary<string, List<string>> Values { get; set; } = new Dictionary<string, List<string>>();
    }

    public record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
