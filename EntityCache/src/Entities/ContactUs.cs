/*
 * Stores one contact-form entry in the SQLite cache: personal and contact details, a subject and
 * message, and a Type that is indexed for lookup. It carries the client-to-server sync fields
 * (server status, delivery id, date and messages, referenced host), but both sync callbacks throw
 * NotSupportedException. Each new instance starts with a fresh Guid and with DateM set to the
 * current time, and DateSh is computed from DateM on every read.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using SQLite;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Entities
{
    public class ContactUs : Serializable<ContactUs>, IContactUs, PacketParser.Entities.Interfaces.ISyncFromClient2Server<ContactUs>
    {
        /// <summary>
        /// Id is an ordinary column, because the SQLite key is Guid.
        /// </summary>
        public int Id { get; set; }

        [PrimaryKey]
        public Guid Guid { get; set; } = Guid.NewGuid();

        public DateTime Modified { get; set; }

        public string Address { get; set; }

        public string CodeMeli { get; set; }

        public DateTime? DateBirth { get; set; }

        /// <summary>
        /// The getter converts DateM to a Shamsi string on every read, and the setter discards its
        /// value. A stored or deserialized DateSh therefore changes nothing, so set DateM instead.
        /// </summary>
        public string DateSh { get => PacketParser.Calendar.MiladiToShamsi(DateM); set { } }

        /// <summary>
        /// Defaults to the local time when the object is built, and DateSh follows from it.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;

        public string Description { get; set; }

        public string Email { get; set; }

        public string Family { get; set; }

        public string Fax { get; set; }

        public bool Jensiat { get; set; }

        public string Message { get; set; }

        public string Mob { get; set; }

        public string Mob2 { get; set; }

        public string NahveAshnaee { get; set; }

        public string Name { get; set; }

        public string Ostan { get; set; }

        public string SabegheKari { get; set; }

        public string Senf { get; set; }

        public string Shahrestan { get; set; }

        public string Shoghl { get; set; }

        public string Subject { get; set; }

        public string Tahsilat { get; set; }

        public string Tel { get; set; }

        public string Tel2 { get; set; }

        [Indexed]
        public TypeContact Type { get; set; }

        public string WebSite { get; set; }

        public string Zip { get; set; }

        /// <summary>
        /// ServerStatus and the delivery fields below belong to the sync contract. Unlike in
        /// Customer and Desc, ServerStatus here has no index.
        /// </summary>
        public ServerStatusForClient ServerStatus { get; set; }

        public string Ip { get; set; }
        public int ReferencedId { get; set; }
        public string SerializedData { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Any call throws, so sync code cannot apply a delivery result to this entity.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Any call throws, so save responses cannot be recorded on this entity.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, CancellationToken token, short tryCount, string tranName)
        {
            throw new NotSupportedException();
        }
    }
}
