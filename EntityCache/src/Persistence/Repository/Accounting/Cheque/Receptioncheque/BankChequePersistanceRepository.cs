/*
 * Converts stored BankCheque rows to BankChequeBusiness objects and back for the generic
 * PersistenceRepository. It defines no queries of its own. It adds a private two-way mapper,
 * exposed through MapFromDatabase and MapToDatabase, and a Dispose that drops that mapper and
 * disposes the base only once.
 */
using EntityCache.Business.Accounting.Cheque.Receptioncheque;
using EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque;
using EntityCache.Entities.Accounting.Cheque.Receptioncheque;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;

namespace EntityCache.Persistence.Repository.Accounting.Cheque.Receptioncheque
{
    public class BankChequePersistanceRepository : PersistenceRepository<BankChequeBusiness, BankCheque>,

        IBankChequeRepository
    {
        #region Members
        /// <summary>
        /// One mapper instance handles both directions. Dispose sets it to null, after which both
        /// mapping properties return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        #endregion
        #region Constructor
        /// <summary>
        /// Only passes the connection and context on to the base; this class keeps no other state.
        /// </summary>
        public BankChequePersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
        }
        #endregion

        #region Dispose
        /// <summary>Returns whether the current object has been disposed of or not.</summary>
        public bool IsDisposed { get; private set; } = false;

        /// <summary>
        /// Disposes unmanaged and managed resources of the current object.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // Repeated calls return here, so base.Dispose runs only once.
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Errors from base.Dispose are logged and swallowed; IsDisposed is already true by
                // then, so a later call will not retry the disposal.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
        #region IRepository<BankChequeBusiness>
        public override IItemMapper<BankCheque, BankChequeBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<BankChequeBusiness, BankCheque> MapToDatabase => Mapper;
        /// <summary>
        /// Copies the same ten fields in both directions. A field added to BankCheque is dropped
        /// unless it is copied in both Map overloads.
        /// </summary>
        private class mapper : IItemMapper<BankChequeBusiness, BankCheque>, IItemMapper<BankCheque, BankChequeBusiness>
        {
            public BankCheque Map(BankChequeBusiness source, BankCheque destination = null)
            {
                try
                {
                    // A null source gives null, and any destination passed in is left untouched.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // A supplied destination is filled in place; otherwise a new entity is
                    // created.
                    destination = destination ?? new BankCheque();

                    destination.GuidCheque = source.GuidCheque;
                    destination.GuidBank = source.GuidBank;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.SanadNO = source.SanadNO;
                    destination.SanadSt = source.SanadSt;
                    destination.Guid = source.Guid;
                    destination.DateSabt = source.DateSabt;
                    destination.Avale2re_Transfer = source.Avale2re_Transfer;
                    destination.Modified = source.Modified;



                }
                catch (Exception ex)
                {

                    // The exception is swallowed, and the destination is returned with only the
                    // fields copied before the error.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// The reverse conversion, from the stored row to the business object, copying the same
            /// fields.
            /// </summary>
            public BankChequeBusiness Map(BankCheque source, BankChequeBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new BankChequeBusiness();

                    destination.GuidCheque = source.GuidCheque;
                    destination.GuidBank = source.GuidBank;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.SanadNO = source.SanadNO;
                    destination.SanadSt = source.SanadSt;
                    destination.Guid = source.Guid;
                    destination.DateSabt = source.DateSabt;
                    destination.Avale2re_Transfer = source.Avale2re_Transfer;
                    destination.Modified = source.Modified;



                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            public List<BankCheque> MapList(IEnumerable<BankChequeBusiness> source, List<BankCheque> destination = null)
            {
                // Calls the MapList extension with this mapper, which converts each item with the
                // matching Map overload.
                return source.MapList(this, destination);
            }
            public List<BankChequeBusiness> MapList(IEnumerable<BankCheque> source, List<BankChequeBusiness> destination = null)
            {
                return source.MapList(this, destination);
            }
        }
        #endregion
    }
}
