/*
 * Message contracts assigning role external references to a participant external reference: a
 * batch message with an operation id and Data items, plus an Ack reply carrying an optional error
 * message.
 */
using OneOf;

using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

using System;
using System.Collections.Generic;
using System.Linq;

namespace dalrimex.ExternalSynchro.Core.Registration.Register
{
	public static class ExternalSynchroParticipantRoleEvent
	{
		public record CreatedOrUpdated : IDataMessage<Data>
		{
			public CreatedOrUpdated()
			{
			}

			public CreatedOrUpdated(Guid operationId, IEnumerable<Data> data)
			{
				// The sequence is copied into a new list here, so later changes to the caller's
				// source do not reach the message.
				Data = data.ToList();
				OperationId = operationId;
			}

			public Guid OperationId { get; set; }
			public IList<Data> Data { get; set; } = new List<Data>();
		}

		public record Data
		{
			public string ParticipantExternalReference { get; set; } = string.Empty;
			/// <summary>
			/// Starts as an empty array rather than null, so it can be enumerated safely when never
			/// assigned.
			/// </summary>
			public string[] RoleExternalReferences { get; set; } = Array.Empty<string>();
		}

		public record Ack : CorrelatedByGuid, IAck
		{
			public string? ErrorMessage { get; set; }
		}
	}
}
