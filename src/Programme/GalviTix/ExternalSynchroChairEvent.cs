/*
 * Binds the shared chair event base to this source's data record, adding no extra fields.
 */
namespace dalrimex.ExternalSynchro.Core.Programme.GalviTix;

public static class ExternalSynchroChairEvent
{
    public record Data : ExternalSynchroChairEventBase.Data
    {
    }

    public record CreatedOrUpdated : ExternalSynchroChairEventBase.CreatedOrUpdated<Data>
    {
    }
}
