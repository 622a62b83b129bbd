/*
 * Defines the bus messages for synchronising clients: a CreatedOrUpdated record carries a batch of
 * Data entries, each keyed by its ExternalReference, and Ack is a guid-correlated reply with an
 * optional error message.
 */
using System.Collections.Generic;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Agency;

public static class ExternalSynchroClientEvent
{
    public sealed record CreatedOrUpdated(IEnumerable<Data> Data);

    public sealed class Data : ISynchroExternalReference
    {
        public required string ExternalReference { get; set; }
        public required string Key { get; set; }
        public required string FullName { get; set; }
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
