/*
 * Message contracts for syncing abstracts from an external system. CreatedOrUpdated carries an
 * EventId and a batch of Data items, and Ack carries an optional ErrorMessage. In Data, the
 * reference, number and embargo fields are Settable values that start as Undefined.
 */
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.Programme.Core.Domain.Abstracts.Abstracts;

namespace dalrimex.ExternalSynchro.Core.Abstracts;

public static class ExternalSynchroAbstractEvent
{
    /// <summary>
    /// One event can carry any number of abstracts, one Data item each.
    /// </summary>
    public sealed record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data);

    public sealed record Ack : CorrelatedByGuid, Interfaces.IAck
    {
        public string? ErrorMessage { get; set; }
    }

    public sealed record Data : ISynchroExternalReference
    {
        /// <summary>
        /// With required members, any object initializer must set ExternalReference, Number and
        /// Title, or it fails to compile.
        /// </summary>
        public required string ExternalReference { get; set; }
        public required string Number { get; set; }
        public required string Title { get; set; }
        public AbstractStatus Status { get; set; }
        public Settable<string> CategoryExternalReference { get; set; }
        public Settable<string> TypeExternalReference { get; set; }
        public Settable<string> RedefinitionTypeExternalReference { get; set; }
        public Settable<string> ThemeExternalReference { get; set; }
        public Settable<string> NewAttributedNumber { get; set; }
        public Settable<string> DepositaryExternalReference { get; set; }
        /// <summary>
        /// Url is a plain nullable string rather than Settable, so if it is never assigned it stays
        /// null.
        /// </summary>
        public string? Url { get; set; }
        public Settable<DateTime?> EmbargoDate { get; set; }

        public Data()
        {
            // Each Settable property is set to Undefined here rather than left at its type's
            // default.
            CategoryExternalReference = Settable<string>.Undefined;
            TypeExternalReference = Settable<string>.Undefined;
            RedefinitionTypeExternalReference = Settable<string>.Undefined;
            ThemeExternalReference = Settable<string>.Undefined;
            NewAttributedNumber = Settable<string>.Undefined;
            DepositaryExternalReference = Settable<string>.Undefined;
            EmbargoDate = Settable<DateTime?>.Undefined;
        }
    }
}
