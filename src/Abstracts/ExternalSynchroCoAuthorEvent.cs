/*
 * Mirrors the category messages for co-authors: CreatedOrUpdated batches Data under an EventId,
 * AllExternalReferences lists reference strings, and Ack carries an optional error message.
 */
using System;
using System.Collections.Generic;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Abstracts;

public static class ExternalSynchroCoAuthorEvent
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
        public required string ExternalReference { get; set; }

        /// <summary>
        /// Required like ExternalReference, so every co-author record carries an abstract reference
        /// string as well as its own.
        /// </summary>
        public required string AbstractExternalReference { get; set; }

        public string? Firstname { get; set; }

        public string? Lastname { get; set; }

        public string? Email { get; set; }

        public string? Affiliation { get; set; }

        public string? City { get; set; }

        public string? Country { get; set; }

        /// <summary>
        /// These three flags are plain bools, so any left unset in an initializer is false.
        /// </summary>
        public bool IsPrincipal { get; set; }

        public bool IsPresenter { get; set; }

        public bool IsCorrespondent { get; set; }

        /// <summary>
        /// Nullable, so an unset position stays null rather than 0.
        /// </summary>
        public int? Order { get; set; }
    }
}
