namespace dalrimex.Programme.Core.Domain.TagTypes;

/// <summary>
/// Enum with no named members, so any nonzero value comes from a cast.
/// </summary>
public enum ProgrammeEntity
{
}
