/*
 * GalviTix tag event; CreatedOrUpdated closes the shared base over an unextended Data.
 */
namespace dalrimex.ExternalSynchro.Core.Programme.GalviTix;

public static class ExternalSynchroTagEvent
{
    public record CreatedOrUpdated : ExternalSynchroTagEventBase.CreatedOrUpdated<Data>;

    public record Data : ExternalSynchroTagEventBase.Data;
}
