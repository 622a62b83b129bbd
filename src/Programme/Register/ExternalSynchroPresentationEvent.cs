/*
 * Closes the presentation created-or-updated message over an item record adding optional start and
 * end dates, duration and abstract embargo date, plus description and abstract link text.
 */
using System;

namespace dalrimex.ExternalSynchro.Core.Programme.Register;

public static class ExternalSynchroPresentationEvent
{
    public record CreatedOrUpdated: ExternalSynchroPresentationEventBase.CreatedOrUpdated<Data>;

    public record Data: ExternalSynchroPresentationEventBase.Data
    {
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }
        
        public string Description { get; set; }
        
        public TimeSpan? Duration  { get; set; } 
        
        public string AbstractUrl{ get; set; }
        
        public DateTime? AbstractEmbargoDate  { get; set; }
    }
}
