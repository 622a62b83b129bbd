/*
 * Defines bus messages for syncing form sections from an external source: a batch of created or
 * updated sections under one operation id, the full list of external references in a scope, and an
 * acknowledgement with an optional error message.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.CustomField.Core.Domain.Forms;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.CustomFields;

public static class ExternalSynchroSectionEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        public Guid OperationId { get; set; }
        public IList<Data> Data { get; set; } = new List<Data>();

        /// <summary>
        /// Leaves OperationId as Guid.Empty and Data as an empty list.
        /// </summary>
        public CreatedOrUpdated()
        {
        }

        public CreatedOrUpdated(Guid operationId, IEnumerable<Data> data)
        {
            // Copies the sequence into a new list, so later changes to the caller's enumerable do
            // not reach this message.
            Data = data.ToList();
            OperationId = operationId;
        }
    }

    public sealed record Data : ISynchroExternalReference
    {
        public required string ExternalReference { get; set; }
        public required string FormExternalReference { get; set; }
        public required string Key { get; set; }
        public required string Label { get; set; }
        public ushort Order { get; set; }
        /// <summary>
        /// Starts as Undefined rather than an empty collection.
        /// </summary>
        public Settable<ICollection<ExternalSynchroSubSectionEvent.Data>> SubSections { get; set; } = Settable<ICollection<ExternalSynchroSubSectionEvent.Data>>.Undefined;

        public Data()
        {
        }
    }

    public sealed record AllExternalReferences(Guid OperationId, Scope Scope, List<string> ExternalReferences);

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
