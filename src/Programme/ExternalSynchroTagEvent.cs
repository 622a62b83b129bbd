/*
 * Message types for syncing tags from an external source: a created-or-updated message holding a
 * list of tag entries, a message carrying the full set of tag external references, and an
 * acknowledgement with an error message.
 */
using OneOf;
using dalrimex.Bus.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.Bus.Saga.Contracts;
using System.Text.Json.Serialization;

namespace dalrimex.ExternalSynchro.Core.Programme;

public static class ExternalSynchroTagEvent
{
	
	public record CreatedOrUpdated : IDataMessage<Data>
	{
		public Guid EventId { get; set; }
		public IList<Data> Data { get; set; }

		public CreatedOrUpdated()
		{
			// Starting with an empty list lets senders add entries without a null check.
			Data = new List<Data>();
		}
	}

	public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);
	

	public sealed record Ack : CorrelatedByGuid, IAck
	{
		public string ErrorMessage { get; set; }
	}

	public record Data : ISynchroExternalReference
	{
		public required string ExternalReference { get; set; }
		public required string TagTypeExternalReference { get; set; }
		public required string Label { get; set; }

		public Settable<int> Order { get; set; }
		public Settable<string> BackgroundColor { get; set; }
		public Settable<string?> FontColor { get; set; }

		/// <summary>
		/// The three optional fields start as Undefined, while the required fields must be set by
		/// every initializer.
		/// </summary>
		public Data()
		{
			Order = Settable<int>.Undefined;
			BackgroundColor = Settable<string?>.Undefined;
			FontColor = Settable<string?>.Undefined;
		}
	}
}
