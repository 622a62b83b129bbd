/*
 * Message records for syncing participants from an external source: a batch of created or updated
 * participant data under a form key, the complete list of external references, and an
 * acknowledgement that carries an error message.
 */
using System;
using System.Collections.Generic;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.Participant.Core.Domain.Participants;
using OneOf;

namespace dalrimex.ExternalSynchro.Core.Registration;

public static class ExternalSynchroParticipantEvent
{
    public sealed record CreatedOrUpdated(Guid EventId, string FormKey, IEnumerable<Data> Data);
    
    public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);
    
    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string ErrorMessage { get; set; }
    }

    public sealed record Data : ISynchroExternalReference
    {
        /// <summary>
        /// Both references are required, so any object initializer that leaves either unset will
        /// not compile.
        /// </summary>
        public required string ExternalReference { get; set; }
        public required string ContactExternalReference { get; set; }
        public string Email { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public ParticipantInvitationStatus InvitationStatus { get; set; }
        /// <summary>
        /// Starts as an empty dictionary, so it is never null unless reassigned; each value holds
        /// either one string or a list of strings.
        /// </summary>
        public IDictionary<string, OneOf<string, List<string>>> Values { get; set; } = new Dictionary<string, OneOf<string, List<string>>>();
    }
}
