/*
 * Defines message records for synchronizing external items: a batch of item data tagged with an
 * operation id, the per-item record, a set of external references for a scope under an operation,
 * and an acknowledgement that can carry an error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.CustomField.Core.Domain.Forms;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.CustomFields;

public static class ExternalSynchroItemEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        public CreatedOrUpdated() { }
        
        public CreatedOrUpdated(Guid operationId, IEnumerable<Data> data)
        {
            // ToList copies the incoming sequence into a list, so the message keeps a fixed list;
            // a null sequence throws here.
            Data        = data.ToList();
            OperationId = operationId;
        }

        public Guid OperationId { get; set; }
        /// <summary>
        /// The default keeps Data non-null when the parameterless constructor is used.
        /// </summary>
        public IList<Data> Data { get; set; } = new List<Data>();
    }

    public sealed record Data : ISynchroExternalReference
    {
        public required string ExternalReference      { get; set; }
        public required string FieldExternalReference { get; set; }
        public required string Key                    { get; set; }
        public required string Label                  { get; set; }
        /// <summary>
        /// Order is not required, so it stays 0 unless set.
        /// </summary>
        public ushort          Order                  { get; set; }
    }

    public sealed record AllExternalReferences(
        Guid                                OperationId,
        Scope                               Scope,
        IEnumerable<string> ExternalReferences
    );
    
    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
