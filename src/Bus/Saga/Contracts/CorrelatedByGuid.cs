namespace dalrimex.Bus.Saga.Contracts;

/// <summary>
/// Base of the replies that a saga matches to its request by CorrelationId.
/// </summary>
public abstract record CorrelatedByGuid
{
    public Guid CorrelationId { get; set; }
}
