/*
 * Enum with no named members, so any nonzero value comes from a cast.
 */
namespace dalrimex.CustomField.Core.Domain.Fields;

public enum FieldKind
{
}
