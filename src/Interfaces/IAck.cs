/*
 * Defines a contract for objects that carry a readable and writable error message.
 */
namespace dalrimex.ExternalSynchro.Core.Interfaces
{
    public interface IAck
    {
        string ErrorMessage { get; set; }
    }
}
