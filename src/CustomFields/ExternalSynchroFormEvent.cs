/*
 * Defines the message records for one synchronisation operation on forms. CreatedOrUpdated carries
 * a batch of form Data under an operation id, AllExternalReferences lists references within one
 * scope, and Ack reports an optional error message.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.CustomField.Core.Domain.Forms;
using dalrimex.ExternalSynchro.Core.Interfaces;
using System.Diagnostics.CodeAnalysis;

namespace dalrimex.ExternalSynchro.Core.CustomFields;

public static class ExternalSynchroFormEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<ExternalSynchroFormEvent.Data>
    {
        public Guid OperationId { get; set; }

        /// <summary>
        /// Starts as an empty list, so an instance built with the parameterless constructor never
        /// has a null Data.
        /// </summary>
        public IList<ExternalSynchroFormEvent.Data> Data { get; set; } = new List<ExternalSynchroFormEvent.Data>();

        public CreatedOrUpdated() { }

        public CreatedOrUpdated(Guid operationId, IEnumerable<ExternalSynchroFormEvent.Data> data)
        {
            // Copies the sequence into a new list once, so later changes to the caller's source do
            // not show here.
            Data = data.ToList();
            OperationId = operationId;
        }
    }

    public sealed record Data : ISynchroExternalReference
    {
        public required string ExternalReference { get; set; }
        public required string Key { get; set; }
        public required string Label { get; set; }
        public dalrimex.CustomField.Core.Domain.Forms.Scope Scope { get; set; }
        public ushort Order { get; set; }
        public string? DisplayConfiguration { get; set; }

        /// <summary>
        /// Starts Undefined rather than as an empty collection, so a form sent without sections can
        /// be told apart from one with none.
        /// </summary>
        public Settable<ICollection<ExternalSynchroSectionEvent.Data>> Sections { get; set; } = Settable<ICollection<ExternalSynchroSectionEvent.Data>>.Undefined;

        /// <summary>
        /// Used by with-expressions, and marked so that the copy does not demand the required
        /// members again.
        /// </summary>
        [SetsRequiredMembers]
        private Data(Data original)
        {
            ExternalReference = original.ExternalReference;
            Key = original.Key;
            Label = original.Label;
            Scope = original.Scope;
            Order = original.Order;
            DisplayConfiguration = original.DisplayConfiguration;
            // The Sections value is copied as is, so the copy shares any collection it holds.
            Sections = original.Sections;
        }

        public Data() { }
    }

    public sealed record AllExternalReferences(Guid OperationId, dalrimex.CustomField.Core.Domain.Forms.Scope Scope, IEnumerable<string> ExternalReferences);

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }

        public Ack() { }
    }
}
