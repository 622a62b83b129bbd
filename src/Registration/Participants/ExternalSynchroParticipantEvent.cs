/*
 * Defines participant synchronisation messages: a batch of participant records keyed by external
 * reference, a list of all external references for an event, and an acknowledgement reply. The
 * batch carries an event id, an optional form key and a list of Data records whose fields are
 * wrapped in Settable.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.Participant.Core.Domain.Participants;
using OneOf;

namespace dalrimex.ExternalSynchro.Core.Registration.Participants;

public static class ExternalSynchroParticipantEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        public Guid EventId { get; set; }
        public string? FormKey { get; set; }
        public IList<Data> Data { get; set; } = new List<Data>();
    };

    public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);

    public sealed record Data : ISynchroExternalReference
    {
        /// <summary>
        /// Required, so every object initializer must set it; the null! default only silences
        /// nullability warnings.
        /// </summary>
        public required string ExternalReference { get; set; } = null!;
        /// <summary>
        /// Every field below defaults to its Settable type's Undefined value rather than a plain
        /// null.
        /// </summary>
        public Settable<string?> Key { get; set; } = Settable<string?>.Undefined;
        public Settable<string?> Email { get; set; } = Settable<string?>.Undefined;
        public Settable<string?> Firstname { get; set; } = Settable<string?>.Undefined;
        public Settable<string?> Lastname { get; set; } = Settable<string?>.Undefined;
        public Settable<string?> PhotoUrl { get; set; } = Settable<string?>.Undefined;
        public Settable<string?> Biography { get; set; } = Settable<string?>.Undefined;
        public Settable<string?> ContactExternalReference { get; set; } = Settable<string?>.Undefined;
        public Settable<ParticipantInvitationStatus?> InvitationStatus { get; set; } = Settable<ParticipantInvitationStatus?>.Undefined;
        public Settable<DateTime?> DeletedAt { get; set; } = Settable<DateTime?>.Undefined;
        /// <summary>
        /// Each key maps to a single string, a list of strings, or null.
        /// </summary>
        public Settable<IDictionary<string, OneOf<string, List<string>>?>> Values { get; set; } = Settable<IDictionary<string, OneOf<string, List<string>>?>>.Undefined;
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
