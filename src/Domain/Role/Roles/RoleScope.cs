namespace dalrimex.Role.Core.Domain.Roles;

/// <summary>
/// Enum with no named members, so any nonzero value comes from a cast.
/// </summary>
public enum RoleScope
{
}
