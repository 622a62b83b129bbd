namespace dalrimex.ExternalSynchro.Core.Programme
{
  public static class ExternalSynchroChairEventBase
  {
    /// <summary>
    /// Each concrete batch fixes TData to its own Data subtype.
    /// </summary>
    public abstract record CreatedOrUpdated<TData>() where TData : Data
    {
      public Guid EventId { get; set; }

      public string FormKey { get; set; }

      /// <summary>
      /// Starts empty, so a message without data enumerates as zero items rather than null. Record
      /// equality compares this sequence by reference, not by its contents.
      /// </summary>
      public IEnumerable<TData> Data { get; set; } = Enumerable.Empty<TData>();
    }

    /// <summary>
    /// Event sent by ChairSynchro indicating external references inputed by Chair in UI
    /// </summary>
    public sealed record AllExternalReferences(Guid EventId, IEnumerable<CompositeExternalReference> ExternalReferences);

    public sealed record Ack : Bus.Saga.Contracts.CorrelatedByGuid, Interfaces.IAck
    {
      public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Holds the same three keys as Data, without contact details, status or custom values.
    /// </summary>
    public sealed record CompositeExternalReference
    {
      public string ParticipantExternalReference { get; set; }
      /// <summary>
      /// Defaults to an empty string, unlike the other two keys, which stay null unless set.
      /// </summary>
      public string SessionExternalReference { get; set; } = string.Empty;
      public string InvitationExternalReference { get; set; }
    }

    /// <summary>
    /// Abstract record used to create both CreatedOrUpdated events
    /// </summary>
    public abstract record Data
    {
      /// <summary>
      /// The external key of the participant
      /// </summary>
      public string ParticipantExternalReference { get; set; }
      /// <summary>
      /// The external key of the session
      /// </summary>
      public string SessionExternalReference { get; set; } = string.Empty;
      /// <summary>
      /// The external key of the invitation
      /// </summary>
      public string InvitationExternalReference { get; set; }
      /// <summary>
      /// The participant email address
      /// </summary>
      public string Email { get; set; }
      /// <summary>
      /// The participant firstname
      /// </summary>
      public string Firstname { get; set; }
      /// <summary>
      /// The participant lastname
      /// </summary>
      public string Lastname { get; set; }
      /// <summary>
      /// the participant status
      /// </summary>
      public dalrimex.Programme.Core.Domain.Activities.ActivityInvitationStatus InvitationStatus { get; set; }
      /// <summary>
      /// The custom fields and their associated values
      /// </summary>
      public IDictionary<string, OneOf.OneOf<string, List<string>>> Values { get; set; } = new Dictionary<string, OneOf.OneOf<string, List<string>>>();
    }
  }
}
