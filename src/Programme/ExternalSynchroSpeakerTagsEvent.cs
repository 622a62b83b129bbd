/*
 * Groups the speaker tag sync messages: a CreatedOrUpdated event carrying a batch of Data items,
 * and an Ack reply with an error message.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace dalrimex.ExternalSynchro.Core.Programme
{
    public static class ExternalSynchroSpeakerTagsEvent
    {
        public sealed record CreatedOrUpdated(Guid EventId, IEnumerable<Data> Data)
        {
            public Guid EventId { get; init; } = EventId;

            public IEnumerable<Data> Data { get; init; } = Data;
        };

        public sealed record Ack : CorrelatedByGuid, IAck
        {
            public string ErrorMessage { get; set; }
        }

        public sealed record Data
        {
            /// <summary>
            /// Both references are required, so every object initializer must set them.
            /// </summary>
            public required string ParticipantExternalReference { get; set; }
            public required string PresentationExternalReference { get; set; }
            /// <summary>
            /// Defaults to an empty collection, so a Data built without tags has none rather than
            /// null.
            /// </summary>
            public IEnumerable<string> TagExternalReferences { get; set; } = [];
        }
    }
}
