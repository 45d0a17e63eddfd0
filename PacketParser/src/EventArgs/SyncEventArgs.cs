using System.Collections.Generic;
using PacketParser.Entities;

namespace PacketParser.EventArgs
{
    /// <summary>
    /// The sender finished sending SyncPart (on PartitionId).
    /// </summary>
    public class SyncDoneEventArgs : BaseEventArgs
    {
        public EntityPart SyncPart { get; set; }
    }

    public class DeleteResponseEventArgs : SyncDoneEventArgs
    {
    }

    public class SyncResetDoneEventArgs : BaseEventArgs
    {
        public EntityPart SyncPart { get; set; }
    }

    /// <summary>
    /// The items of EntityPart listed here are to be dropped and read again.
    /// </summary>
    public class SyncResetEventArgs : BaseEventArgs
    {
        public EntityPart EntityPart { get; set; }
        public List<SyncResetItem> SyncResetItems { get; set; }
    }

    public class SyncDoneResponseEventArgs : BaseEventArgs
    {
        public SyncInformation SyncInfo { get; set; }
    }

    public class SyncStateChangedEventArgs : BaseEventArgs
    {
        public ConnectionState PreviousState { get; set; }
        public ConnectionState NextState { get; set; }
    }
}
