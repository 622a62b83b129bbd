/*
 * Defines tag synchronisation messages: an envelope pairing an event id with items of an abstract
 * item type, a record of all external references for one event, and an acknowledgement carrying an
 * error message.
 */
using System;
using System.Collections.Generic;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Programme;

public static class ExternalSynchroTagEventBase
{
    public abstract record CreatedOrUpdated<TData>
        where TData : Data
    {
        public Guid EventId { get; set; }

        /// <summary>
        /// Starts as an empty list, so a newly built message enumerates zero items instead of null.
        /// </summary>
        public IEnumerable<TData> Data { get; set; } = new List<TData>(); 
    }
    
    public sealed record AllExternalReferences(Guid EventId, IEnumerable<string> ExternalReferences);

    public sealed record Ack: CorrelatedByGuid, IAck
    {
        public string ErrorMessage { get; set; } = null!;
    }
    
    public abstract record Data: ISynchroExternalReference
    { 
        public string ExternalReference { get; set; } = string.Empty;

        public string TagTypeExternalReference { get; set; } = string.Empty;
        
        public string Label { get; set; } = string.Empty;
        
        public int Order { get; set; }
    }
}
