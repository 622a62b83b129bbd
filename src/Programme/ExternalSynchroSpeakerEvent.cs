/*
 * Records grouped under one static class describe speaker data for an event: a create-or-update
 * message carrying a list of per-presentation entries, a set of composite external references, and
 * an acknowledgement. In each entry, every field except the presentation reference is wrapped in
 * Settable.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.Programme.Core.Domain.Activities;
using OneOf;
using System;
using System.Collections.Generic;

namespace dalrimex.ExternalSynchro.Core.Programme;

public static class ExternalSynchroSpeakerEvent
{
    public record CreatedOrUpdated : IDataMessage<Data>
    {
        public Guid EventId { get; set; }
        public string FormKey { get; set; }
        /// <summary>
        /// Starts as an empty list, so a message built without entries has zero items rather than
        /// null.
        /// </summary>
        public IList<Data> Data { get; set; } = new List<Data>();
    }
    public sealed record AllExternalReferences(Guid EventId, IEnumerable<CompositeExternalReference> ExternalReferences);
    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string ErrorMessage { get; set; }
    }
    public sealed record CompositeExternalReference()
    {
        /// <summary>
        /// The required modifier forces object initializers to set this reference; the other two
        /// references are plain strings and may stay null.
        /// </summary>
        public required string PresentationExternalReference { get; set; }
        public string ParticipantExternalReference { get; set; }
        public string InvitationExternalReference { get; set; }
    }
    public record Data()
    {
        public required string PresentationExternalReference { get; set; }

        /// <summary>
        /// Each field below defaults to Settable Undefined until it is assigned.
        /// </summary>
        public Settable<string> ParticipantExternalReference { get; set; } = Settable<string>.Undefined;

        public Settable<int> Order { get; set; } = Settable<int>.Undefined;

        public Settable<ActivityInvitationStatus> InvitationStatus { get; set; } = Settable<ActivityInvitationStatus>.Undefined;

        public Settable<string> InvitationExternalReference { get; set; } = Settable<string>.Undefined;

        public Settable<string> Email { get; set; } = Settable<string>.Undefined;

        public Settable<string> Firstname { get; set; } = Settable<string>.Undefined;

        public Settable<string> Lastname { get; set; } = Settable<string>.Undefined;

        public Settable<string> TagExternalReference { get; set; } = Settable<string>.Undefined;

        /// <summary>
        /// Each key maps to either one string or a list of strings, held as a OneOf.
        /// </summary>
        public Settable<IDictionary<string, OneOf<string, List<string>>>> Values { get; set; } = Settable<IDictionary<string, OneOf<string, List<string>>>>.Undefined;
    }
}
