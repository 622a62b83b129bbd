namespace dalrimex.ExternalSynchro.Core.Programme.GarnoLix;

/// <summary>
/// Same name as the GalviTix class, so only the namespace tells them apart.
/// </summary>
public static class ExternalSynchroSessionEvent
{
    public record CreatedOrUpdated : ExternalSynchroSessionEventBase.CreatedOrUpdated<Data>;

    public record Data : ExternalSynchroSessionEventBase.Data;
}
