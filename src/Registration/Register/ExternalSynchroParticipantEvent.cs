/*
 * Participant messages reuse the shared base batch message with this file's Data, which adds a Key
 * that every object initializer must set because it is required.
 */
using dalrimex.ExternalSynchro.Core.Registration.Register;


namespace dalrimex.ExternalSynchro.Core.Registration.Register
{
	public static class ExternalSynchroParticipantEvent
	{
		public record CreatedOrUpdated : ExternalSynchroParticipantEventBase.CreatedOrUpdated<Data>
		{
			public CreatedOrUpdated()
			{
			}
		}

		public record Data : ExternalSynchroParticipantEventBase.Data
		{
			public required string Key { get; set; }
		}
	}
}
