using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.Programme.Core.Domain.Sessions;
using OneOf;
using System.Diagnostics.CodeAnalysis;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Programme;

public static class ExternalSynchroSessionEvent
{
    public record CreatedOrUpdated : IDataMessage<Data>
    {
        public Guid EventId { get; init; }
        public string FormKey { get; init; }
        public IList<Data> Data { get; set; }

        /// <summary>
        /// Data starts empty, never null, so a message built without sessions can still be
        /// enumerated.
        /// </summary>
        public CreatedOrUpdated() =>
            this.Data = [];
    }

    // To Sync all session external reference from CDC
    public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);

    /// <summary>
    /// ErrorMessage is carried back with the acknowledgment of the correlated request.
    /// </summary>
    public sealed record Ack: CorrelatedByGuid, IAck
    {
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// One session keyed by ExternalReference; every other field defaults to Undefined, so a new
    /// instance changes nothing but the referenced session.
    /// </summary>
    public record Data : ISynchroExternalReference
    {
        public required string ExternalReference { get; set; } // Session's external reference

        // If Settable of Object is Undefined, it's mean that a Value is not defined in the CDC.
        // It's mean that in the destination Database the value will no be update if it already exist

        public Settable<string> Code { get; set; } = Settable<string>.Undefined;
        public Settable<string> Title { get; set; } = Settable<string>.Undefined;
        public Settable<string> RoomExternalReference { get; set; } = Settable<string>.Undefined; // Room's external reference
        /// <summary>
        /// Settable of a nullable type lets a defined null be told apart from Undefined, so a value
        /// can be cleared rather than left as is.
        /// </summary>
        public Settable<DateTime?> StartDate { get; set; } = Settable<DateTime?>.Undefined;
        public Settable<DateTime?> EndDate { get; set; } = Settable<DateTime?>.Undefined;
        public Settable<SessionStatus> Status { get; set; } = Settable<SessionStatus>.Undefined;
        public Settable<bool?> IsPublished { get; set; } = Settable<bool?>.Undefined;
        public Settable<string> OrganizedBy { get; set; } = Settable<string>.Undefined;
        public Settable<string> Description { get; set; } = Settable<string>.Undefined;
        public Settable<DateTime?> PublicationDate { get; set; } = Settable<DateTime?>.Undefined;
        public Settable<int?> ExpectedAudience { get; set; } = Settable<int?>.Undefined;
        public Settable<bool?> IsPrivate { get; set; } = Settable<bool?>.Undefined;
        public Settable<bool?> IsAbstract { get; set; } = Settable<bool?>.Undefined;
        public Settable<int> Order { get; set; } = Settable<int>.Undefined;
        /// <summary>
        /// Undefined leaves the stored custom values as they are; each entry maps a key to either a
        /// single string or a list of strings.
        /// </summary>
        public Settable<IDictionary<string, OneOf<string, List<string>>>> Values { get; set; } = Settable<IDictionary<string, OneOf<string, List<string>>>>.Undefined;
    }
}
