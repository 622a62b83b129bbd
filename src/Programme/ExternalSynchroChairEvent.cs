using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.Programme.Core.Domain.Activities;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using OneOf;

namespace dalrimex.ExternalSynchro.Core.Programme;

/// <summary>
/// Groups the chair synchronization contracts: the create-or-update message, the external reference
/// listing, the Ack reply and the per-chair Data.
/// </summary>
public static class ExternalSynchroChairEvent
{
    // ===============================================================
    //  Messages (Command + Event)
    // ===============================================================

    #region Messages

    /// <summary>
    /// Represents an event whose properties are all settable, to notify a change in 
    /// the external identifier reference system for a set of the chair of a session.
    /// Only the properties that have been set should be updated within the system.
    /// </summary>
    public record CreatedOrUpdated
        : IDataMessage<ExternalSynchroChairEvent.Data>
    {
        public Guid EventId { get; set; }
        public string FormKey { get; set; }
        public IList<ExternalSynchroChairEvent.Data> Data { get; set; }

        /// <summary>
        /// Data starts as an empty list rather than null, so receivers can enumerate it directly.
        /// An empty list carries no chair changes.
        /// </summary>
        public CreatedOrUpdated()
        {
            Data = new List<ExternalSynchroChairEvent.Data>();
        }
    }

    /// <summary>
    /// Represents a request to retrieve all external references after an import or
    /// an export.
    /// </summary>
    public sealed record AllExternalReferences(
        Guid EventId,
        IEnumerable<CompositeExternalReference> ExternalReferences);

    #endregion

    // ===============================================================
    //  Replies
    // ===============================================================

    #region Replies

    /// <summary>
    /// Acknowledges the processing of an <see cref="ExternalSynchroChairEvent.CreatedOrUpdated"/>.
    /// </summary>
    public sealed record Ack
        : CorrelatedByGuid
        , IAck
    {
        public string ErrorMessage { get; set; }
    }

    #endregion

    #region Composite External References

    /// <summary>
    /// Represents a composite external reference.
    /// </summary>
    public sealed record CompositeExternalReference
    {
        /// <summary>
        ///  The external reference of the session.
        /// </summary>
        public required string SessionExternalReference { get; set; }

        /// <summary>
        /// The external reference of the invited participant.
        /// </summary>
        public string ParticipantExternalReference { get; set; }

        /// <summary>
        /// The external reference of the related invitation.
        /// </summary>
        public string InvitationExternalReference { get; set; }
    }

    #endregion

    // ===============================================================
    //  Data
    // ===============================================================

    #region Data

    /// <summary>
    /// Represents a chair of a session in the external identifier reference system.
    /// </summary>
    public record Data
    {
        /// <summary>
        /// The external reference of the session.
        /// </summary>
        public required string SessionExternalReference { get; set; }

        /// <summary>
        /// The external reference of the participant
        /// </summary>
        public Settable<string> ParticipantExternalReference { get; set; }

        /// <summary>
        /// The participant's order in the session
        /// </summary>
        public Settable<int> Order { get; set; }

        /// <summary>
        /// The participant's invitation status for the session.
        /// </summary>
        public Settable<ActivityInvitationStatus> InvitationStatus { get; set; }

        /// <summary>
        /// The external reference of the owning session invitation (optional).
        /// </summary>
        public Settable<string> InvitationExternalReference { get; set; }

        /// <summary>
        /// The email of the participant.
        /// </summary>
        public Settable<string> Email { get; set; }

        /// <summary>
        /// The firstname of the participant.
        /// </summary>
        public Settable<string> Firstname { get; set; }

        /// <summary>
        /// The lastname of the participant.
        /// </summary>
        public Settable<string> Lastname { get; set; }

        /// <summary>
        /// The external reference of the tag.
        /// </summary>
        public Settable<string> TagExternalReference { get; set; }

        /// <summary>
        /// The custom-field values.
        /// </summary>
        public Settable<IDictionary<string, OneOf<string, List<string>>>> Values { get; set; }

        /// <summary>
        /// Every optional member starts Undefined, so a fresh Data changes nothing but what the
        /// sender assigns. Undefined differs from a set default: leaving Order unset keeps the
        /// stored order, while setting it to 0 writes 0.
        /// </summary>
        public Data()
        {
            ParticipantExternalReference = Settable<string>.Undefined;
            Order = Settable<int>.Undefined;
            InvitationStatus = Settable<ActivityInvitationStatus>.Undefined;
            InvitationExternalReference = Settable<string>.Undefined;
            Email = Settable<string>.Undefined;
            Firstname = Settable<string>.Undefined;
            Lastname = Settable<string>.Undefined;
            TagExternalReference = Settable<string>.Undefined;
            // When set, each custom-field value is either a single string or a list of strings.
            // Left Undefined, the custom fields are not touched.
            Values = Settable<IDictionary<string, OneOf<string, List<string>>>>.Undefined;
        }

        /// <summary>
        /// Records route `with` copies through this constructor. SetsRequiredMembers tells the
        /// compiler that SessionExternalReference is assigned here, so callers need no object
        /// initializer. Every member added to Data must also be copied here, or copies will drop
        /// it.
        /// </summary>
        [SetsRequiredMembers]
        protected Data(Data original)
        {
            // SessionExternalReference is copied first. It is the only required member, and it
            // identifies the session the chair belongs to.
            SessionExternalReference = original.SessionExternalReference;
            ParticipantExternalReference = original.ParticipantExternalReference;
            Order = original.Order;
            InvitationStatus = original.InvitationStatus;
            InvitationExternalReference = original.InvitationExternalReference;
            Email = original.Email;
            Firstname = original.Firstname;
            Lastname = original.Lastname;
            TagExternalReference = original.TagExternalReference;
            Values = original.Values;
        }
    }

    #endregion
}
