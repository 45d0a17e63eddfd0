/*
 * Tracks multi-part packets by group Guid in two process-wide concurrent dictionaries, each entry
 * counting the distinct part IDs received against the expected total. PacketManager reports when a
 * group's last part arrives, while ResetPacketManager reports when a group's first part arrives.
 * Each drops an entry once all its parts have been seen. The state is static, so every caller
 * shares the same groups.
 */
namespace PacketParser.Assistance
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;

    using static PacketParser.Entities.WebErrorLog;

    public class InstanceOnSyncManagement
    {
        private static ConcurrentDictionary<Guid, InnerContainer> Dic_Packet = new ConcurrentDictionary<Guid, InnerContainer>();
        private static ConcurrentDictionary<Guid, InnerContainer> Dic_Reset_Packet = new ConcurrentDictionary<Guid, InnerContainer>();

        /// <summary>
        /// Holds the distinct part IDs for one group; the group is complete when their number
        /// equals Max exactly.
        /// </summary>
        private class InnerContainer
        {
            private int Max { get; set; }
            private List<int> PacketIds = new List<int>();

            public InnerContainer(int max)
            {
                Max = max;
            }

            private bool PacketCompelete()
            {
                try
                {
                    if (PacketIds.Count == Max)
                        return true;
                    return false;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return false;
                }
            }

            public bool AddPacketId(int packetId)
            {
                try
                {
                    // The lock serialises parts of the same group arriving on different threads,
                    // so the contains-then-add and the count check see one consistent list.
                    lock (PacketIds)
                    {
                        // Repeated IDs are ignored, so a resent part cannot complete a group
                        // early.
                        if (!PacketIds.Contains(packetId))
                            PacketIds.Add(packetId);
                        return PacketCompelete();
                    }

                }
                catch (Exception ex)
                {
                    ex.StartLog();
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true only for the call that completes a group; for example, MaxLength 3 with IDs
        /// 1, 2, 2, 3 returns false, false, false, true and then forgets the group.
        /// </summary>
        public static bool PacketManager(int PacketId, int MaxLength, Guid PacketGuid, bool Result = true)
        {
            try
            {

                // Result false discards the group's progress, so a later part starts counting
                // afresh.
                if (!Result)
                {
                    InnerContainer Container;
                    Dic_Packet.TryRemove(PacketGuid, out Container);
                    return false;
                }


                // An empty Guid is only logged; processing continues with it as an ordinary key.
                if (PacketGuid == Guid.Empty)
                    new Exception("PacketGuid  is empty").StartLog();

                // A single-part message is complete at once and is never stored.
                if (MaxLength <= 1)
                    return true;

                if (!Dic_Packet.ContainsKey(PacketGuid))
                {
                    // GetOrAdd keeps a single container when two threads add the same group
                    // together.
                    InnerContainer Container = Dic_Packet.GetOrAdd(PacketGuid, new InnerContainer(MaxLength));
                    var re = Container.AddPacketId(PacketId);

                    if (re)
                    {
                        InnerContainer _Container;
                        Dic_Packet.TryRemove(PacketGuid, out _Container);
                    }
                    return re;
                }
                else
                {
                    InnerContainer Container;
                    Dic_Packet.TryGetValue(PacketGuid, out Container);
                    var re = Container.AddPacketId(PacketId);
                    if (re)
                    {
                        InnerContainer _Container;
                        Dic_Packet.TryRemove(PacketGuid, out _Container);
                    }
                    return re;
                }
            }
            catch (Exception ex)
            {
                ex.StartLog();
                return false;
            }

        }

        /// <summary>
        /// Returns true for a single-part message or the first part of a group, and false for every
        /// later part; the entry is removed when the last distinct part arrives, so a repeat of the
        /// same group is treated as new again.
        /// </summary>
        public static bool ResetPacketManager(int PacketId, int MaxLength, Guid PacketGuid)
        {
            try
            {
                if (MaxLength <= 1 || PacketGuid == Guid.Empty)
                    return true;

                if (!Dic_Reset_Packet.ContainsKey(PacketGuid))
                {
                    InnerContainer Container = new InnerContainer(MaxLength);
                    Container.AddPacketId(PacketId);

                    Dic_Reset_Packet.TryAdd(PacketGuid, Container);
                    return true;
                }
                else
                {
                    InnerContainer Container;
                    Dic_Reset_Packet.TryGetValue(PacketGuid, out Container);
                    var re = Container.AddPacketId(PacketId);
                    if (re)
                    {
                        InnerContainer _Container;
                        Dic_Reset_Packet.TryRemove(PacketGuid, out _Container);
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                ex.StartLog();
                return false;
            }
        }
    }

}
