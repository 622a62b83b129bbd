/*
 * Messages for synchronizing operation platform module versions: CreatedOrUpdated carries a batch
 * of Data items, each naming an operation by external reference and a module version by id, and
 * Ack returns an optional error message.
 */
using System.Diagnostics.CodeAnalysis;
using dalrimex.Bus.Contracts;
using dalrimex.Bus.Saga.Contracts;
using dalrimex.ExternalSynchro.Core.Interfaces;

namespace dalrimex.ExternalSynchro.Core.Agency;

public static class ExternalSynchroOperationPlatformModuleVersionEvent
{
    public sealed record CreatedOrUpdated : IDataMessage<Data>
    {
        /// <summary>
        /// Starts as an empty list, so a message built with the parameterless constructor still
        /// exposes a non-null Data.
        /// </summary>
        IList<Data> data = new List<Data>();
        public CreatedOrUpdated()
        {            
        }

        [SetsRequiredMembers]
        public CreatedOrUpdated(IEnumerable<Data> data)
        {
            // ToList copies the incoming sequence into a new list.
            Data = data.ToList();
        }

        public IList<Data> Data
        {
            get => data;
            set => data = value;
        }
    }

    public sealed record Data
    {
        public required string OperationExternalReference { get; set; }
        public required Guid PlatformModuleVersionId { get; set; }
        /// <summary>
        /// Both settings default to Undefined, so an item that never assigns them keeps that state
        /// rather than null.
        /// </summary>
        public Settable<string> Configuration { get; set; } = Settable<string>.Undefined;
        public Settable<string> ReplicationConfiguration { get; set; } = Settable<string>.Undefined;


    }

    public sealed record Ack : CorrelatedByGuid, IAck
    {
        public string? ErrorMessage { get; set; }
    }
}
