/*
 * Groups the participant synchronization messages: a batch event with an event id, a form key and
 * typed participant rows, a list of external references under an event id, and an acknowledgement
 * that may carry an error message.
 */
namespace dalrimex.ExternalSynchro.Core.Registration;

using System.Collections.Generic;
using System.Linq;
using dalrimex.Participant.Core.Domain.Participants;
using dalrimex.ExternalSynchro.Core.Interfaces;

public static class ExternalSynchroParticipantEventBase
{
    public abstract record CreatedOrUpdated<TData>
        where TData : Data
    {
        public System.Guid EventId { get; set; }
        public string FormKey { get; set; } = null!;
        public IEnumerable<TData> Data { get; set; } = Enumerable.Empty<TData>();
    }

    public record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);

    public record Ack : dalrimex.Bus.Saga.Contracts.CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }

    public abstract record Data : ISynchroExternalReference
    {
        /// <summary>
        /// Marked required, so every object initializer must set it; the other strings default to
        /// empty or to a suppressed null.
        /// </summary>
        public required string ExternalReference { get; set; }
        public string ContactExternalReference { get; set; } = string.Empty;
        public string Email { get; set; } = null!;
        public string Firstname { get; set; } = null!;
        public string Lastname { get; set; } = null!;
        public ParticipantInvitationStatus InvitationStatus {get;set;}

        /// <summary>
        /// Each key maps to either one string or a list of strings; the map starts empty rather
        /// than null.
        /// </summary>
        public IDictionary<string, OneOf.OneOf<string, List<string>>> Values { get; set; }
            = new Dictionary<string, OneOf.OneOf<string, List<string>>>();

    }
}
