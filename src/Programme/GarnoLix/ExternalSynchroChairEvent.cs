/*
 * GarnoLix chair event; Data extends the shared chair payload with an Order.
 */
namespace dalrimex.ExternalSynchro.Core.Programme.GarnoLix;

public static class ExternalSynchroChairEvent
{
    public record CreatedOrUpdated : ExternalSynchroChairEventBase.CreatedOrUpdated<Data>;

    public record Data : ExternalSynchroChairEventBase.Data
    {
        /// <summary>
        /// Not nullable, so it reads zero when never set.
        /// </summary>
        public int Order { get; set; }
    }
}
