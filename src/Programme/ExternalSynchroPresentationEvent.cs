/*
 * Defines the messages exchanged when presentations are synchronized from an external source.
 * These are a created-or-updated batch of presentation data tagged with an event and form key, the
 * full list of external references for an event, and a correlated acknowledgement that may carry
 * an error message. Each data item must name itself and its session by external reference, and its
 * other fields are optional.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;

using dalrimex.ExternalSynchro.Core.Interfaces;

using OneOf;

namespace dalrimex.ExternalSynchro.Core.Programme;

public static class ExternalSynchroPresentationEvent
{
  public record CreatedOrUpdated : IDataMessage<Data>
  {
    public Guid EventId { get; set; }
    public string FormKey { get; set; }
    public IList<Data> Data { get; set; }

    public CreatedOrUpdated()
    {
      // Starts with an empty list, so a batch built without items has no null Data.
      Data = new List<Data>();
    }
  }

  public sealed record AllExternalReferences(
    Guid EventId,
    IEnumerable<string> ExternalReferences);

  public sealed record Ack : CorrelatedByGuid, IAck
  {
    public string? ErrorMessage { get; set; }
  }

  public record Data : ISynchroExternalReference
  {
    public required string ExternalReference { get; set; }
    public required string SessionExternalReference { get; set; }
    public Settable<string> AbstractExternalReference { get; set; }
    public Settable<string> Code { get; set; }
    public Settable<string> Title { get; set; }
    public Settable<int> Order { get; set; }
    public Settable<DateTime?> StartDate { get; set; }
    public Settable<DateTime?> EndDate { get; set; }
    public Settable<string> Description { get; set; }
    public Settable<TimeSpan?> Duration { get; set; }
    public Settable<IDictionary<string, OneOf<string, List<string>>>> Values { get; set; }

    /// <summary>
    /// This copy constructor serves record with-expressions. SetsRequiredMembers lets it meet the
    /// required references without an object initializer, because it copies them from the original.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected Data(Data original)
    {
      ExternalReference = original.ExternalReference;
      SessionExternalReference = original.SessionExternalReference;
      AbstractExternalReference = original.AbstractExternalReference;
      Code = original.Code;
      Title = original.Title;
      Order = original.Order;
      StartDate = original.StartDate;
      EndDate = original.EndDate;
      Description = original.Description;
      Duration = original.Duration;
      Values = original.Values;
    }

    public Data()
    {
      // Optional fields start as Undefined rather than their type's default. This keeps a field
      // that was never assigned distinct from one set explicitly, such as a null StartDate or an
      // Order of zero.
      AbstractExternalReference = Settable<string>.Undefined;
      Code = Settable<string>.Undefined;
      Title = Settable<string>.Undefined;
      Order = Settable<int>.Undefined;
      StartDate = Settable<DateTime?>.Undefined;
      EndDate = Settable<DateTime?>.Undefined;
      Description = Settable<string>.Undefined;
      Duration = Settable<TimeSpan?>.Undefined;
      Values = Settable<IDictionary<string, OneOf<string, List<string>>>>.Undefined;
    }
  }
}
