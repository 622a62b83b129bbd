/*
 * Role counterpart of the profile messages. Its CreatedOrUpdated carries items of the role type
 * nested in Role.ExternalSynchroRoleEvent, and its Ack is also correlated by Guid.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Role.Register;

public static class ExternalSynchroRoleEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Role.ExternalSynchroRoleEvent.ExternalSynchroRole>
    {
        public CreatedOrUpdated()
        {
        }

        public CreatedOrUpdated(IEnumerable<Role.ExternalSynchroRoleEvent.ExternalSynchroRole> data, int operationId)
        {
            // Copies the role items into a new list.
            Data = data.ToList();
            // The id is kept as its decimal string form.
            OperationExternalReference = operationId.ToString();
        }

        public string OperationExternalReference { get; set; } = string.Empty;

        /// <summary>
        /// The empty default means a message built with the parameterless constructor has a Data
        /// list that is empty, not null.
        /// </summary>
        public IList<Role.ExternalSynchroRoleEvent.ExternalSynchroRole> Data { get; set; } = new List<Role.ExternalSynchroRoleEvent.ExternalSynchroRole>();
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string ErrorMessage { get; set; }
    }
}
