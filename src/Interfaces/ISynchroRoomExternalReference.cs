/*
 * Defines a contract for objects that expose a readable and writable room external reference
 * string.
 */
namespace dalrimex.ExternalSynchro.Core.Interfaces
{
    public interface ISynchroRoomExternalReference
    {
        string RoomExternalReference { get; set; }
    }
}
