/*
 * Groups the category synchronisation messages as nested records: CreatedOrUpdated batches Data
 * under one EventId, AllExternalReferences lists reference strings under one EventId, and Ack
 * carries an optional error message.
 */
using System;
using System.Collections.Generic;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Abstracts;

public static class ExternalSynchroCategoryEvent
{
    public sealed record CreatedOrUpdated(
        Guid EventId,
        IEnumerable<Data> Data);

    public sealed record AllExternalReferences(
        Guid EventId,
        IEnumerable<string> ExternalReferences);

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }

    public sealed record Data : ISynchroExternalReference
    {
        /// <summary>
        /// Both strings are required, so an object initializer must set them when a Data is built.
        /// </summary>
        public required string ExternalReference { get; set; }

        public required string Name { get; set; }
    }
}
