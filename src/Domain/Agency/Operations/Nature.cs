/*
 * Enum with no named members, so any nonzero value comes from a cast.
 */
namespace dalrimex.Agency.Core.Domain.Operations;

public enum Nature
{
}
