/*
 * Message records grouped in one static class: a CreatedOrUpdated batch of Data items tied to an
 * OperationId, an OperationId paired with a list of external reference strings, and an Ack with an
 * optional error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.CustomField.Core.Domain.Forms;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.CustomFields.Register;

public static class ExternalSynchroSectionEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        public Guid OperationId { get; set; }
        public IList<Data> Data { get; set; } = [];


        public CreatedOrUpdated()
        {
        }

        /// <summary>
        /// ToList copies the given sequence into a new list once, so later changes to the source
        /// sequence do not reach Data.
        /// </summary>
        public CreatedOrUpdated(Guid operationId, IEnumerable<Data> data)
        {
            Data = data.ToList();
            OperationId = operationId;
        }
    }

    public sealed record Data
    {
        /// <summary>
        /// Required, so object initializers must set it, while the other strings default to empty.
        /// </summary>
        public required string ExternalReference { get; set; }
        public string FormExternalReference { get; set; } = string.Empty;
        public string Key { get; set; } = string.Empty;
        public string Label { get; set; } = string.Empty;
        public ushort Order { get; set; }
        public DisplayScope DisplayScope { get; set; }
    }

    public sealed record AllExternalReferences(Guid OperationId, List<string> ExternalReferences);

    public sealed record Ack :CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
