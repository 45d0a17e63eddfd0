/*
 * Stores one user account as a SQLite row keyed by Guid; the class is also a
 * Serializable<IUserAcc> and a sync entity. Access flags, Guid references and string columns such
 * as UserAccessStr and Settings are persisted. UserAccess and UserTime are marked Ignore, so they
 * are never written to or read from the table. FromString turns JSON into any type with Json.NET
 * inside a PerfMonitor scope and logs and rethrows any failure.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using SQLite;
using static PacketParser.Entities.WebErrorLog;
using EntityCache.Business;
using PacketParser.Access;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
namespace EntityCache.Entities.Accounting
{
    public class UserAcc : Serializable<IUserAcc>, IUserAcc, PacketParser.Entities.IHasGuid, ISyncFromClient2Server<UserAcc>
    {
        public UserAcc()
        {
        }

        [PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public Guid BankGuid1 { get; set; }
        public Guid BankGuid2 { get; set; }
        public Guid BankGuid3 { get; set; }
        public Guid BankGuid4 { get; set; }
        /// <summary>
        /// Code has a unique index, so saving a second account with an existing Code fails in the
        /// database. SQLite still allows several rows whose Code is null.
        /// </summary>
        [Unique]
        public string Code { get; set; }
        public Guid CusGuid { get; set; }
        public Guid DepotGuid { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public Guid SandoghGuid { get; set; }
        public bool Status { get; set; }
        public string Pass { get; set; } = "";
        public bool AllVisitorAccess { get; set; }
        public bool AllSandoghsAccess { get; set; }
        public bool AllDepotsAccess { get; set; }
        public bool AllBanksAccess { get; set; }
        public Guid VisitorGuid { get; set; }

        public string UserAccessStr { get; set; } = "";
        /// <summary>
        /// Because of Ignore, UserAccess is not restored from the row when an account is loaded.
        /// </summary>
        [Ignore]
        public AccessLevel UserAccess { get; set; }

        public string Settings { get; set; } = "";
        /// <summary>
        /// UserTime is likewise never stored. No constructor sets it, so it starts out null.
        /// </summary>
        [Ignore]
        public List<Tuple<DateTime, DateTime>> UserTime { get; set; }
        public Guid DefaultCusGroup { get; set; }

        /// <summary>
        /// SerializedData also has a unique index, so two rows with identical non-null text are
        /// rejected, while null values do not collide.
        /// </summary>
        [IndexedAttribute(Unique = true)]
        public string SerializedData { get; set; }

        /// <summary>
        /// Deserializes data into T with JsonConvert. The PerfMonitor is disposed when the method
        /// exits, whether it returns or throws.
        /// </summary>
        public T FromString<T>(string data)
        {
            using (new PerfMonitor())
            {
                try
                {
                    return JsonConvert.DeserializeObject<T>(data);
                }
                catch (Exception e)
                {
                    // Logs the exception through ErrorLogInstance.StartLog and then rethrows with
                    // a bare throw, so the caller still gets the original exception and its stack
                    // trace.
                    ErrorLogInstance.StartLog(e, "", "FromString");
                    throw;
                }
            }
        }

        /// <summary>
        /// The Indexed attribute gives ServerStatus its own index, so queries that filter on it can
        /// use the index instead of scanning the table.
        /// </summary>
        [SQLite.Indexed]
        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime DeliveryDate { get; set; }

        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Every call throws NotSupportedException, the same as in AghsatM and AghsatSh.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetDeliveryAsync(PacketParser.Entities.WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Every call also throws NotSupportedException, so this method never updates the sync
        /// status columns above.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }
    }
}
