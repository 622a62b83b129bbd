namespace dalrimex.Programme.Core.Domain.Abstracts.Abstracts;

/// <summary>
/// Enum with no named members, so any nonzero value comes from a cast.
/// </summary>
public enum AbstractStatus
{
}
