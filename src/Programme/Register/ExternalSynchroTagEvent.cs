
/*
 * Adds background and font colour strings to the shared tag event data.
 */
namespace dalrimex.ExternalSynchro.Core.Programme.Register;

public static class ExternalSynchroTagEvent
{
    public record Data : ExternalSynchroTagEventBase.Data
    {
        /// <summary>
        /// Both colours start as null despite their non-nullable type.
        /// </summary>
        public string BackgroundColor { get; set; } = null!;
        public string FontColor { get; set; } = null!;
    }

    public record CreatedOrUpdated : ExternalSynchroTagEventBase.CreatedOrUpdated<Data>
    {
    }
}
