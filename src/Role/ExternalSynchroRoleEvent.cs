/*
 * Holds the messages for syncing external roles: a batch of roles, the full list of external
 * references for an operation, and an acknowledgement.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using dalrimex.Role.Core.Domain.Roles;
using System.ComponentModel.DataAnnotations;

namespace dalrimex.ExternalSynchro.Core.Role;

public static class ExternalSynchroRoleEvent
{
    public record ExternalSynchroRole : ISynchroExternalReference
    {
        public required string ExternalReference { get; set; }
        /// <summary>
        /// Not required, so it falls back to the enum's default value when omitted.
        /// </summary>
        public RoleScope Scope { get; set; }
        public required string Name { get; set; }
    }

    public record CreatedOrUpdated(Guid OperationId, IEnumerable<ExternalSynchroRole> ExternalSynchroRoles);

    public record AllExternalReferences(Guid OperationId, IEnumerable<string> ExternalReferences);

    public record Ack : CorrelatedByGuid, IAck
    {
        public Ack() { }

        public string ErrorMessage { get; set; }
    }
}
