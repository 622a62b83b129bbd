/*
 * Defines the messages for synchronizing externally referenced custom fields. CreatedOrUpdated
 * carries an operation id and a batch of Data entries, one per field. Each entry is keyed by its
 * external reference and points at its subsection through another external reference.
 * AllExternalReferences lists references for a scope, and Ack reports an error message when one is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.CustomField.Core.Domain.Fields;
using dalrimex.CustomField.Core.Domain.Forms;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.CustomFields;

public static class ExternalSynchroFieldEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        /// <summary>
        /// Leaves OperationId as Guid.Empty and Data as an empty list.
        /// </summary>
        public CreatedOrUpdated()
        {
        }

        public CreatedOrUpdated(Guid operationId, IList<Data> data)
        {
            OperationId = operationId;
            // ToList copies the incoming list, so later changes to the caller's list do not alter
            // the message; a null list throws ArgumentNullException.
            Data = data.ToList();
        }

        public Guid OperationId { get; set; }

        public IList<Data> Data { get; set; } = [];
    }

    public sealed record Data : ISynchroExternalReference
    {
        public required string ExternalReference { get; set; }

        public required string SubSectionExternalReference { get; set; }

        public required string Key { get; set; }

        public FieldKind Kind { get; set; }

        public required string Label { get; set; }

        /// <summary>
        /// Optional properties default to Undefined rather than null, so a property left unset
        /// stays distinct from one explicitly set to null.
        /// </summary>
        public Settable<string?> PlaceHolder { get; set; } = Settable<string?>.Undefined;

        public Settable<string?> Tooltip { get; set; } = Settable<string?>.Undefined;

        public Settable<string?> Legend { get; set; } = Settable<string?>.Undefined;

        /// <summary>
        /// Being a ushort, Order ranges from 0 to 65535.
        /// </summary>
        public ushort Order { get; set; }

        public RequiredScope Required { get; set; }

        public ReadOnlyScope IsReadOnly { get; set; }

        public DisplayScope DisplayScope { get; set; }

        public Settable<int> Rows { get; set; } = Settable<int>.Undefined;

        public Settable<string?> Content { get; set; } = Settable<string?>.Undefined;

        public Settable<bool> IsMultiSelect { get; set; } = Settable<bool>.Undefined;

        public Settable<decimal> LowerBound { get; set; } = Settable<decimal>.Undefined;

        public Settable<decimal> UpperBound { get; set; } = Settable<decimal>.Undefined;

        /// <summary>
        /// Nested item entries use the item event's Data shape and default to Undefined like the
        /// other optional properties.
        /// </summary>
        public Settable<ICollection<ExternalSynchroItemEvent.Data>?> Items { get; set; } = Settable<ICollection<ExternalSynchroItemEvent.Data>?>.Undefined;
    }

    public sealed record AllExternalReferences(Guid EventId, Scope Scope, IEnumerable<string> ExternalReferences);

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }

    public record ExternalRange
    {
        public int LowerBound { get; set; }

        public int UpperBound { get; set; }
    }
}
