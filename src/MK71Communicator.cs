/*
 * Declares an empty singleton subclass whose only constructor is private.
 */
using MK71.Packets;

namespace MK71
{
    public class MK71Communicator : Singleton<ModuleCommunicator>
    {
        MK71Communicator() : base() { }
    }
}
