/*
 * Stores one receipt keyed by Guid with Sum beside SumNaghd, SumBank, SumCheck and SumEnteghal,
 * balances before and after, the reporting device and user, a payment method, and its sync and
 * delivery state. The breakdown lists live only in memory and start empty. Both
 * ISyncFromClient2Server callbacks throw NotSupportedException, so this type cannot go through
 * that sync path.
 */
using PacketParser;
using PacketParser.Entities;
using System;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using SQLite;
using System.Collections.Generic;

using EntityCache.Entities.Details;

namespace EntityCache.Entities
{
    public class Reception : Serializable<IReception>, IReception, IHasGuid, ISyncFromClient2Server<Reception>
    {
        public bool? DeliveryStatus { get; set; }
        public bool IsChecked { get; set; }
        public ENSource Source { get; set; }
        public string AndroidIme { get; set; }
        public string CpuSerial { get; set; }
        public DateTime Date { get; set; }
        public DateTime DateSabt { get; set; }
        /// <summary>
        /// Converted from Date into the Shamsi calendar on each read, unlike Pardakht, which
        /// converts DateSabt.
        /// </summary>
        public string DateSh => Calendar.MiladiToShamsi(Date);
        public string Description { get; set; }
        public string HddSerial { get; set; }
        /// <summary>
        /// Unique, so SQLite rejects a second receipt with the same Id2.
        /// </summary>
        [Unique]
        public int Id2 { get; set; }
        public string FullName { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid UserGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public short IdUser { get; set; }
        public string Ip { get; set; }
        public string LkSerial { get; set; }
        public string HostRefrenced { get; set; }
        public int SanadNo { get; set; }
        /// <summary>
        /// A plain short here, while Pardakht types its field of the same name as the SanadSt enum.
        /// </summary>
        public short SanadSt { get; set; }
        public decimal Sum { get; set; }
        public decimal SumNaghd { get; set; }
        public decimal SumBank { get; set; }
        public decimal SumCheck { get; set; }
        public decimal SumEnteghal { get; set; }
        public decimal AfterAccount { get; set; }
        public decimal BeforeAccount { get; set; }
        public bool Status { get; set; }
        public DependencyType DependencyType { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public DateTime DeliveryDate { get; set; }
        public Guid DeliveryGuid { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        public bool IsTemp { get; set; }

        /// <summary>
        /// Indexed so receipts can be selected by their sync state with the server.
        /// </summary>
        [Indexed]
        public ServerStatusForClient ServerStatus { get; set; }
        public PaymentMethod PaymentMethod { get; set; }
        /// <summary>
        /// Not stored; each list starts empty, so rows can be added without a null check.
        /// </summary>
        [Ignore]
        public List<ReceptionCheck> ListCheck { get; set; } = new List<ReceptionCheck>();
        [Ignore]
        public List<ReceptionNaghd> ListNaghd { get; set; } = new List<ReceptionNaghd>();
        [Ignore]
        public List<ReceptionHavale> ListBank { get; set; } = new List<ReceptionHavale>();
        [Ignore]
        public List<Sanad_Det> ListEnteghal { get; set; } = new List<Sanad_Det>();

        /// <summary>
        /// Throws NotSupportedException on every call, as does SetSaveResultAsync below.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetDeliveryAsync(PacketParser.Entities.WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }

        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }
    }
}
