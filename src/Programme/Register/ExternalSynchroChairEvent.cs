/*
 * Closes the chair created-or-updated message over a chair item record that adds an integer order.
 */
namespace dalrimex.ExternalSynchro.Core.Programme.Register;

public static class ExternalSynchroChairEvent
{
    public record CreatedOrUpdated: ExternalSynchroChairEventBase.CreatedOrUpdated<Data>;

    public record Data: ExternalSynchroChairEventBase.Data
    {
        public int Order { get; set; }
    }
}
