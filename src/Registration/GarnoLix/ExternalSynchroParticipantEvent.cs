namespace dalrimex.ExternalSynchro.Core.Registration.GarnoLix;

public static class ExternalSynchroParticipantEvent
{
    /// <summary>
    /// A distinct type from the GalviTix event, though both share one base shape.
    /// </summary>
    public record CreatedOrUpdated : ExternalSynchroParticipantEventBase.CreatedOrUpdated<Data>;

    public record Data : ExternalSynchroParticipantEventBase.Data;
}
