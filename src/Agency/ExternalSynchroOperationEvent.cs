/*
 * Defines the bus messages for synchronising operations. CreatedOrUpdated wraps a list of Data
 * entries as an IDataMessage, and each entry carries the operation's identifiers, dates, culture
 * and time zone, plus a client external reference that links it to a client entry. The top-level
 * Ack and the nested Community and Event Ack records have the same shape but are separate types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dalrimex.Agency.Core.Domain.Operations;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Agency;

public static class ExternalSynchroOperationEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        /// <summary>
        /// The parameterless constructor keeps the empty list from the property initializer, so
        /// Data is not null on a default-constructed message.
        /// </summary>
        public CreatedOrUpdated()
        {
        }

        /// <summary>
        /// ToList enumerates the source once and stores its own list, so a deferred or one-shot
        /// sequence is fully read here; a null argument makes ToList throw.
        /// </summary>
        public CreatedOrUpdated(IEnumerable<Data> data)
            => Data = data.ToList();

        public IList<Data> Data { get; set; } = new List<Data>();
    }

    public sealed record Data : ISynchroExternalReference
    {
        public required string ExternalReference { get; set; }
        public Nature Nature { get; set; }
        public required string Key { get; set; }
        public required string Reference { get; set; }
        public required string Name { get; set; }
        public required string ClientExternalReference { get; set; }
        public required string Culture { get; set; }
        public required string TimeZone { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// These three optional fields start as Settable Undefined instead of null, which keeps a
        /// field that was never set apart from one set to a null or empty value.
        /// </summary>
        public Settable<DateTime?> ArchivalDate { get; set; } = Settable<DateTime?>.Undefined;
        public Settable<string> Place { get; set; } = Settable<string>.Undefined;
        public Settable<string> CommunityExternalReference { get; set; } = Settable<string>.Undefined;
    }
    
    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }

    /// <summary>
    /// The nested Ack lives in its own static class so that it is a different type from the
    /// top-level Ack, even though it has the same members.
    /// </summary>
    public static class Community
    {
        public sealed record Ack : CorrelatedByGuid, IAck
        {
            public string? ErrorMessage { get; set; }
        }
    }

    public static class Event
    {
        public sealed record Ack : CorrelatedByGuid, IAck
        {
            public string? ErrorMessage { get; set; }
        }
    }
}
