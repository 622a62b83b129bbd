/*
 * GalviTix speaker event whose Data adds nothing to the shared base payload.
 */
namespace dalrimex.ExternalSynchro.Core.Programme.GalviTix;

public static class ExternalSynchroSpeakerEvent
{
    public record CreatedOrUpdated : ExternalSynchroSpeakerEventBase.CreatedOrUpdated<Data>;

    public record Data : ExternalSynchroSpeakerEventBase.Data;
}
