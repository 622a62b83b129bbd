/*
 * Message contracts for deleting participants by external reference: a batch message holding an
 * operation id and Data items, and an Ack reply with an optional error message.
 */
using dalrimex.ExternalSynchro.Core.Interfaces;

using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;

using System;
using System.Collections.Generic;
using System.Linq;

namespace dalrimex.ExternalSynchro.Core.Registration.Register
{
	public static class ExternalSynchroParticipantDeleteEvent
	{
		public record CreatedOrUpdated : IDataMessage<Data>
		{
			public CreatedOrUpdated()
			{
			}

			public CreatedOrUpdated(Guid operationId, IEnumerable<Data> data)
			{
				// ToList copies the incoming sequence into a new list, so it is enumerated once
				// here, and a null sequence throws ArgumentNullException.
				Data = data.ToList();
				OperationId = operationId;
			}

			public Guid OperationId { get; set; }
			public IList<Data> Data { get; set; } = new List<Data>();
		}

		public record Data : ISynchroExternalReference
		{
			public string ExternalReference { get; set; } = string.Empty;
		}

		public record Ack : CorrelatedByGuid, IAck
		{
			public string? ErrorMessage { get; set; }
		}
	}
}
