/*
 * Messages for synchronizing tickets: CreatedOrUpdated wraps a sequence of Data entries, each
 * identified by its ExternalReference and linked to an operation by OperationId, and Ack carries
 * an optional error message.
 */
using dalrimex.Agency.Core.Domain.Tickets;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Agency;

public static class ExternalSynchroTicketEvent
{
    /// <summary>
    /// The positional record stores the sequence as passed, without copying it into a list.
    /// </summary>
    public sealed record CreatedOrUpdated(IEnumerable<Data> Data);

    public sealed class Data : ISynchroExternalReference
    {
        public required string ExternalReference { get; set; }
        public Guid OperationId { get; set; }
        public required string Title { get; set; }
        public int TimeSpent { get; set; }
        public TicketCategory Category { get; set; }
        public TicketStatus Status { get; set; }
        public TicketPriority Priority { get; set; }
        public DateTime ReportedAt { get; set; }
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
