/*
 * Extends the shared presentation event data with optional dates and a description.
 */
namespace dalrimex.ExternalSynchro.Core.Programme.GalviTix;

public static class ExternalSynchroPresentationEvent
{
    public record Data : ExternalSynchroPresentationEventBase.Data
    {
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// null! only silences nullable warnings; the value stays null until assigned.
        /// </summary>
        public string Description { get; set; } = null!;
    }

    public record CreatedOrUpdated : ExternalSynchroPresentationEventBase.CreatedOrUpdated<Data>
    {
    }
}
