/*
 * Contract for types carrying a readable and writable external reference string.
 */
namespace dalrimex.ExternalSynchro.Core.Interfaces;

public interface ISynchroExternalReference
{
     string ExternalReference { get; set; }
}
