/*
 * Caches a customer record in SQLite with identity, contact and Etebar values and links to group,
 * visitor, tafsil, title and supervisor, plus numbered Rdate and RSTR slots. Lookups are indexed
 * on Code, on ServerStatus, and on a two-column index of User then Password. It implements the
 * client-to-server sync contract for its status and delivery fields, but both sync callbacks throw
 * NotSupportedException.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using SQLite;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Entities
{
    public class Customer : PacketParser.Entities.Serializable<ICus>, ICus, PacketParser.Entities.Interfaces.ISyncFromClient2Server<Customer>
    {

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Tell1 { get; set; }

        [Indexed]
        public string Code { get; set; }

        public string CodeMeli { get; set; }

        public string Company { get; set; }

        public DateTime Date { get; set; }

        public EnPriceType DefPrice { get; set; }

        public string Description { get; set; }

        public string EghtesadiNo { get; set; }

        public Decimal Etebar { get; set; }

        public Decimal EtebarCheck { get; set; }

        public string Family { get; set; }
        /// <summary>
        /// Built on every read as Name, a space, then Family. A null part becomes empty, so Name
        /// "A" with a null Family gives "A " with a trailing space. The setter discards its value,
        /// so a stored FullName never changes Name or Family.
        /// </summary>
        public string FullName { get => Name + " " + Family; set { } }

        public HesabType HType { get; set; }

        public int IdPath { get; set; }

        public bool IsBazaryab { get; set; }

        public bool IsSupervisor { get; set; }

        public bool IsEtebari { get; set; }

        public string Job { get; set; }

        public string Location { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// User and Password share one non-unique index with User first. Queries on User alone or
        /// on both columns can use it, and duplicate pairs are allowed.
        /// </summary>
        [Indexed(Name = "IX_Customer_Username_Password", Order = 1, Unique = false)]
        public string User { get; set; }

        [Indexed(Name = "IX_Customer_Username_Password", Order = 2, Unique = false)]
        public string Password { get; set; }

        public string PicFace { get; set; }

        public string PicSign { get; set; }

        [PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public string SerializedData { get; set; }

        public Guid GroupGuid { get; set; }

        public Guid VisitorGuid { get; set; }

        public Guid TafsilGuid { get; set; }

        public float BPercent { get; set; }

        public bool InPlacePayment { get; set; }

        public DateTime? Rdate1 { get; set; }

        public DateTime? RDate2 { get; set; }

        public DateTime? RDate3 { get; set; }

        public DateTime? Rdate4 { get; set; }

        public DateTime? RDate5 { get; set; }

        public DateTime DeliveryDate { get; set; }

        public string RSTR1 { get; set; }
        public string RSTR10 { get; set; }

        public string RSTR2 { get; set; }

        public string RSTR3 { get; set; }

        public string RSTR4 { get; set; }

        public string RSTR5 { get; set; }

        public string RSTR6 { get; set; }

        public string RSTR7 { get; set; }

        public string RSTR8 { get; set; }

        public string RSTR9 { get; set; }

        public Guid SupervisorGuid { get; set; }

        public bool Special { get; set; }

        public bool Status { get; set; }

        public short Title { get; set; }

        public Guid TitleGuid { get; set; }

        public short TafsilLevel { get; set; }

        public string Zip { get; set; }

        /// <summary>
        /// Indexed so rows can be selected by their sync status.
        /// </summary>
        [Indexed]
        public ServerStatusForClient ServerStatus { get; set; }

        public PacketParser.Entities.CustomerType CustType { get; set; }

        public string HostRefrenced { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }

        /// <summary>
        /// Each call throws NotSupportedException, so delivery and save results cannot be applied
        /// to a cached customer.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            throw new NotSupportedException();
        }

        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, CancellationToken token, short tryCount, string tranName)
        {
            throw new NotSupportedException();
        }
    }


}
