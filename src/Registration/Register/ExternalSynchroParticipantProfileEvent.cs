/*
 * Message contracts linking a participant to a profile, each named by external reference: a batch
 * message with an operation id and Data items, and an Ack reply with an optional error message.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

using System;
using System.Collections.Generic;
using System.Linq;

namespace dalrimex.ExternalSynchro.Core.Registration.Register
{
	public static class ExternalSynchroParticipantProfileEvent
	{
		public record CreatedOrUpdated : IDataMessage<Data>
		{
			public CreatedOrUpdated()
			{
			}

			public CreatedOrUpdated(Guid operationId, IEnumerable<Data> data)
			{
				Data = data.ToList();
				OperationId = operationId;
			}

			public Guid OperationId { get; set; }
			/// <summary>
			/// Defaults to an empty list, so a message built by the parameterless constructor has
			/// no items and OperationId stays Guid.Empty.
			/// </summary>
			public IList<Data> Data { get; set; } = new List<Data>();
		}

		public record Data
		{
			public string ParticipantExternalReference { get; set; } = string.Empty;
			public string ProfileExternalReference { get; set; } = string.Empty;
		}

		public record Ack : CorrelatedByGuid, IAck
		{
			public string? ErrorMessage { get; set; }
		}
	}
}
