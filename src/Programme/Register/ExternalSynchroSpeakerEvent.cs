
/*
 * Adds an integer order to the shared speaker event data.
 */
namespace dalrimex.ExternalSynchro.Core.Programme.Register;

public static class ExternalSynchroSpeakerEvent
{
    public record Data : ExternalSynchroSpeakerEventBase.Data
    {
        /// <summary>
        /// Defaults to 0 when never set.
        /// </summary>
        public int Order { get; set; }
    }

    public record CreatedOrUpdated : ExternalSynchroSpeakerEventBase.CreatedOrUpdated<Data>
    {
    }
}
