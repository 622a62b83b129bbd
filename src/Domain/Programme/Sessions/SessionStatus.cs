namespace dalrimex.Programme.Core.Domain.Sessions;

/// <summary>
/// Enum with no named members, so any nonzero value comes from a cast.
/// </summary>
public enum SessionStatus
{
}
