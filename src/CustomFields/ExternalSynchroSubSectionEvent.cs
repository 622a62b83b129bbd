/*
 * Defines the message shapes for synchronising custom-field sub-sections: a CreatedOrUpdated batch
 * tagged with an operation id and holding sub-section records, an AllExternalReferences message
 * listing external references for one operation and scope, and a Guid-correlated Ack with an
 * optional error message. Each record points to its section through SectionExternalReference and
 * may embed field records from ExternalSynchroFieldEvent.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace dalrimex.ExternalSynchro.Core.CustomFields;

public static class ExternalSynchroSubSectionEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        public CreatedOrUpdated() { }

        public CreatedOrUpdated(Guid operationId, IEnumerable<Data> data)
        {
            Data = data.ToList();
            OperationId = operationId;
        }

        public Guid OperationId { get; set; }
        public IList<Data> Data { get; set; } = new List<Data>();
    }

    public sealed record Data : ISynchroExternalReference
    {
        public required string ExternalReference { get; set; }

        public required string SectionExternalReference { get; set; }

        public required string Key { get; set; }

        public required string Label { get; set; }

        public ushort Order { get; set; }

        /// <summary>
        /// Defaults to Undefined, which is distinct from a defined but empty collection of fields.
        /// </summary>
        public Settable<ICollection<ExternalSynchroFieldEvent.Data>> Fields { get; set; } = Settable<ICollection<ExternalSynchroFieldEvent.Data>>.Undefined;
    }

    public sealed record AllExternalReferences(
        Guid OperationId,
        dalrimex.CustomField.Core.Domain.Forms.Scope Scope,
        List<string> ExternalReferences);

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
