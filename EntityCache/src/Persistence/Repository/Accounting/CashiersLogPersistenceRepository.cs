/*
 * Stores and loads cashier operation log entries through the PersistenceNoGuidRepository base. The
 * only added logic is a nested mapper that copies the same thirteen properties between the stored
 * CashierLogs row and the business object in both directions. The base class reaches that mapper
 * through MapFromDatabase and MapToDatabase. Dispose drops the mapper and then hands off to the
 * base class.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// مخزن لاگ‌های عملیاتی کاربران صندوق
    /// </summary>
    public class CashiersLogPersistenceRepository : PersistenceNoGuidRepository<CashiersLogBusiness, CashierLogs>, ICashiersLogRepository
    {
        /// <summary>
        /// A single mapper object serves both mapping directions. It becomes null after Dispose.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public CashiersLogPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        /// <summary>
        /// Only Dispose reads this flag, to make repeated calls do nothing.
        /// </summary>
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Can be called more than once: after the first call it returns at once. Errors from base
        /// cleanup are logged, not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                // The flag is set before the mapper is dropped and base.Dispose runs, so a second
                // call returns early even if the first failed partway.
                IsDisposed = true;

                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                //############################__WebErrorLog__####################################
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                //################################################################################
            }
        }


        /// <summary>
        /// Both properties return the same object, so after Dispose both return null.
        /// </summary>
        public override IItemMapper<CashierLogs, CashiersLogBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<CashiersLogBusiness, CashierLogs> MapToDatabase => Mapper;

        /// <summary>
        /// Copies the log fields one to one, with no conversion, in both directions.
        /// </summary>
        private class mapper : IItemMapper<CashiersLogBusiness, CashierLogs>, IItemMapper<CashierLogs, CashiersLogBusiness>
        {
            public CashierLogs Map(CashiersLogBusiness source, CashierLogs destination = null)
            {
                try
                {
                    // A null source gives null, even when a destination object was supplied.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // A supplied destination is filled in place. Without one, a new row object is
                    // created.
                    destination = destination ?? new CashierLogs();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.SanadGuid = source.SanadGuid;
                    destination.SanadType = source.SanadType;
                    destination.Title = source.Title;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.CashierGuid = source.CashierGuid;
                    destination.Ser_OLD = source.Ser_OLD;
                    destination.Ser_New = source.Ser_New;
                    destination.Action = source.Action;
                    destination.Part = source.Part;
                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################
                }

                // On an exception the error is logged and the partly filled destination is still
                // returned.
                return destination;
            }

            public CashiersLogBusiness Map(CashierLogs source, CashiersLogBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new CashiersLogBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.SanadGuid = source.SanadGuid;
                    destination.SanadType = source.SanadType;
                    destination.Title = source.Title;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.CashierGuid = source.CashierGuid;
                    destination.Ser_OLD = source.Ser_OLD;
                    destination.Ser_New = source.Ser_New;
                    destination.Action = source.Action;
                    destination.Part = source.Part;

                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################
                }
                return destination;
            }

            public List<CashierLogs> MapList(IEnumerable<CashiersLogBusiness> source, List<CashierLogs> destination = null)
            {
                // Each element is mapped through this object's single-item Map.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<CashiersLogBusiness> MapList(IEnumerable<CashierLogs> source, List<CashiersLogBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
