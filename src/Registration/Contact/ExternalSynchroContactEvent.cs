/*
 * Describes contact synchronization batches from an external system, each tagged with an operation
 * id: contacts created or updated under a form key, external references deleted, and merges
 * pairing one reference with the reference it merged into. Contacts and merges are identified by
 * external reference through ISynchroExternalReference.
 */
using dalrimex.ExternalSynchro.Core.Interfaces;
using OneOf;

namespace dalrimex.ExternalSynchro.Core.Registration.Contact
{
    public static class ExternalSynchroContactEvent
    {
        public record ExternalSynchroContact : ISynchroExternalReference
        {
            public required string ExternalReference { get; set; }
            /// <summary>
            /// Optional fields start as Settable Undefined rather than null.
            /// </summary>
            public Settable<string> Email { get; set; } = Settable<string>.Undefined;
            public Settable<string> Firstname { get; set; } = Settable<string>.Undefined;
            public Settable<string> Lastname { get; set; } = Settable<string>.Undefined;
            /// <summary>
            /// Each value holds either a single string or a list of strings.
            /// </summary>
            public Settable<IDictionary<string, OneOf<string, List<string>>>> Values { get; set; } = Settable<IDictionary<string, OneOf<string, List<string>>>>.Undefined;
        }

        public record ExternalMerge : ISynchroExternalReference
        {
            public required string ExternalReference { get; set; }
            public required string MergedToExternalReference { get; set; }
        }

        public record CreatedOrUpdated (Guid OperationId, string FormKey, IEnumerable<ExternalSynchroContact> ExternalSynchroContacts);

        public record Deleted (Guid OperationId, IEnumerable<string> ExternalReferences);

        public record Merged (Guid OperationId, IEnumerable<ExternalMerge> ExternalMerges);
    }

}
