/*
 * Stores one payment keyed by Guid with Sum beside SumNaghd, SumBank, SumEnteghal, SumCheckM and
 * SumCheckSh, balances before and after, the reporting device, user and address, and its sync
 * state. The breakdown lists live only in memory and start empty. It implements
 * ISyncFromClient2Server, but both sync callbacks throw NotSupportedException, so any caller
 * routing this type through them gets that exception.
 */
using System;
using System.Collections.Generic;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;
using Newtonsoft.Json;

using System.Xml.Serialization;
using PacketParser.EventArgs;
using EntityCache.Entities.Details;

namespace EntityCache.Entities
{
    public class Pardakht : Serializable<IPardakht>, IPardakht, IHasGuid, ISyncFromClient2Server<Pardakht>
    {
        public string AndroidIme { get; set; }
        /// <summary>
        /// Kept out of JSON and XML output but, lacking Ignore, still mapped to a SQLite column.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public string FullName { get; set; }
        public string CpuSerial { get; set; }
        public DateTime Date { get; set; }
        public DateTime DateSabt { get; set; }
        /// <summary>
        /// Converted from DateSabt, not Date, into the Shamsi calendar on every read.
        /// </summary>
        public string DateSh => Calendar.MiladiToShamsi(DateSabt);
        public string Description { get; set; }
        public string HddSerial { get; set; }
        /// <summary>
        /// Unique, so SQLite rejects a second payment with the same Id2.
        /// </summary>
        [Unique]
        public int Id2 { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid UserGuid { get; set; }
        public string Ip { get; set; }
        public bool IsRead { get; set; }
        public string LkSerial { get; set; }
        public string HostRefrenced { get; set; }
        public int SanadNo { get; set; }
        public SanadSt SanadSt { get; set; }
        public decimal Sum { get; set; }
        public decimal SumCheckM { get; set; }
        public decimal SumCheckSh { get; set; }
        public decimal SumEnteghal { get; set; }
        public decimal SumBank { get; set; }
        public decimal SumNaghd { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public decimal AfterAccount { get; set; }
        public decimal BeforeAccount { get; set; }
        public bool IsTemp { get; set; }
        [Indexed]
        public ServerStatusForClient ServerStatus { get; set; }
        public bool? DeliveryStatus { get; set; }
        /// <summary>
        /// Returns only the given action's display text and reads nothing from this payment.
        /// </summary>
        public string AutoTitle(ENAction act)
        {
            return PacketParser.Utilities.GetDisplay<ENAction>(act);
        }

        /// <summary>
        /// Held in memory only; each list starts empty, so rows can be added without a null check.
        /// </summary>
        [Ignore]
        public List<PardakhtBank> Bank { get; set; } = new List<PardakhtBank>();
        [Ignore]
        public List<PardakhtCheckM> CheckM { get; set; } = new List<PardakhtCheckM>();
        [Ignore]
        public List<PardakhtCheckSh> CheckSh { get; set; } = new List<PardakhtCheckSh>();
        [Ignore]
        public List<PardakhtNaghd> Naghd { get; set; } = new List<PardakhtNaghd>();
        [Ignore]
        public List<Sanad_Det> Enteghal { get; set; } = new List<Sanad_Det>();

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
