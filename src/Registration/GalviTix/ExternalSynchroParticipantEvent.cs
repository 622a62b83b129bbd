using dalrimex.ExternalSynchro.Core.Registration.GarnoLix;

namespace dalrimex.ExternalSynchro.Core.Registration.GalviTix;

public static class ExternalSynchroParticipantEvent
{
    /// <summary>
    /// Data binds to the nested record below, not the GarnoLix one.
    /// </summary>
    public record CreatedOrUpdated : ExternalSynchroParticipantEventBase.CreatedOrUpdated<Data>;

    public record Data : ExternalSynchroParticipantEventBase.Data;
}
