/*
 * Defines the bus messages used to sync externally referenced profiles. CreatedOrUpdated carries a
 * list of Data items together with an operation reference. Ack derives from CorrelatedByGuid and
 * carries an error message.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Role.Register;

public static class ExternalSynchroProfileEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        public CreatedOrUpdated()
        {
        }

        public CreatedOrUpdated(IEnumerable<Data> data, int operationId)
        {
            // Copies the input once into a new list, so later changes to the caller's sequence do
            // not reach the message.
            Data = data.ToList();
            // The integer id is stored as text, so operation 42 becomes "42".
            OperationExternalReference = operationId.ToString();
        }

        public string OperationExternalReference { get; set; } = string.Empty;

        public IList<Data> Data { get; set; } = new List<Data>();
    }

    public sealed record Data : ISynchroExternalReference
    {
        public string ExternalReference { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Strings start empty rather than null, and Order starts at 0.
        /// </summary>
        public Data()
        {
            ExternalReference = string.Empty;
            Name = string.Empty;
            Code = string.Empty;
        }
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string ErrorMessage { get; set; }
    }
}
