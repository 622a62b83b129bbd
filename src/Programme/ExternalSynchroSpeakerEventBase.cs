/*
 * Defines the message records exchanged when syncing speaker data for an event with an external
 * system. A created-or-updated message carries an event id, an optional form key and typed data
 * items; another record pairs an event id with composite external references; Ack carries an
 * optional error message.
 */
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.Programme.Core.Domain.Activities;
using OneOf;

namespace dalrimex.ExternalSynchro.Core.Programme;

public static class ExternalSynchroSpeakerEventBase
{
    /// <summary>
    /// Constraining TData to Data gives every item the reference, contact and status fields; Data
    /// starts empty, so an unset payload still enumerates.
    /// </summary>
    public abstract record CreatedOrUpdated<TData>
        where TData : Data
    {
        public Guid EventId { get; set; }
        public string? FormKey { get; set; }
        public IEnumerable<TData> Data { get; set; } = Enumerable.Empty<TData>();
    }

    public sealed record AllExternalReferences(
        Guid EventId,
        IEnumerable<CompositeExternalReference> ExternalReferences);


    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }

    public sealed record CompositeExternalReference
    {
        public string? ParticipantExternalReference { get; set; }
        public string? PresentationExternalReference { get; set; } = string.Empty;
        public string? InvitationExternalReference { get; set; }
    }

    public abstract record Data
    {
        public string? ParticipantExternalReference { get; set; }
        /// <summary>
        /// Unlike the other references, this one defaults to an empty string rather than null,
        /// though it may still be set to null.
        /// </summary>
        public string? PresentationExternalReference { get; set; } = string.Empty;
        public string? InvitationExternalReference { get; set; }
        public string? Email { get; set; }
        public string? Firstname { get; set; }
        public string? Lastname { get; set; }

        public ActivityInvitationStatus InvitationStatus { get; set; }

        /// <summary>
        /// Each value is either one string or a list of strings; it starts as an empty dictionary.
        /// </summary>
        public IDictionary<string, OneOf<string, List<string>>> Values { get; set; } = new Dictionary<string, OneOf<string, List<string>>>();
    }
}
