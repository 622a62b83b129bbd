/*
 * GarnoLix presentation event whose Data adds an optional abstract URL and embargo date, each null
 * when absent, to the shared presentation payload.
 */
using System;

namespace dalrimex.ExternalSynchro.Core.Programme.GarnoLix;

public static class ExternalSynchroPresentationEvent
{
    public record CreatedOrUpdated : ExternalSynchroPresentationEventBase.CreatedOrUpdated<Data>;

    public record Data : ExternalSynchroPresentationEventBase.Data
    {
        public string? AbstractUrl { get; set; }
        public DateTime? AbstractEmbargoDate { get; set; }
    }
}
