/*
 * Carries, under one operation id, assignments that each pair a contact's external reference with
 * role external references, which default to an empty collection.
 */
namespace dalrimex.ExternalSynchro.Core.Registration.Contact
{
    public static class ExternalSynchroContactRolesEvent
    {
        public record RoleAssignment
        {
            public required string ContactExternalReference { get; set; }
            public IEnumerable<string> RoleExternalReferences { get; set; } = [];
        }

        public record Replaced (Guid OperationId, IEnumerable<RoleAssignment> RoleAssignments);
    }

}
