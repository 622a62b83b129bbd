/*
 * Defines the message shapes for synchronising application users: a CreatedOrUpdated batch holding
 * a list of user records, each with a required email and culture and optional name and
 * client-reference fields, and an Ack correlated by Guid that can carry an error message.
 */
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace dalrimex.ExternalSynchro.Core.Agency;

public static class ExternalSynchroApplicationUserEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        public CreatedOrUpdated() { }

        public CreatedOrUpdated(IEnumerable<Data> data)
        {
            Data = data.ToList();
        }

        public IList<Data> Data { get; set; } = new List<Data>();
    }

    public sealed record Data
    {
        public required string Email { get; set; }

        public required string Culture { get; set; }

        /// <summary>
        /// Starts as Undefined, so a record that never sets a name carries Undefined rather than
        /// null or an empty string.
        /// </summary>
        public Settable<string> FirstName { get; set; } = Settable<string>.Undefined;

        public Settable<string> LastName { get; set; } = Settable<string>.Undefined;

        public Settable<string> ClientExternalReference { get; set; } = Settable<string>.Undefined;
    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
