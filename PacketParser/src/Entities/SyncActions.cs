/*
 * Names sync steps with implicit values 0 to 7, while Delete is pinned to 8.
 */
namespace PacketParser.Entities
{
    internal enum SyncActions
    {
        Unknown,
        StateChange,
        Done,
        Reset,
        ClientSynced,
        ResetDone,
        SyncDoneResponse,
        DeleteDone,
        Delete = 8,
    }
}
