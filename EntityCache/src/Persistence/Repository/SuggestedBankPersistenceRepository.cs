/*
 * Maps suggested bank records between the SuggestedBank entity in SQLite and
 * SuggestedBankBusiness, and adds no queries of its own. The nested mapper, held in Mapper, covers
 * both directions and is handed to the PersistenceRepository base through MapFromDatabase and
 * MapToDatabase. Dispose flags the repository, drops the mapper and then disposes the base.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;

namespace EntityCache.Persistence.Repository
{
    class SuggestedBankPersistenceRepository : PersistenceRepository<SuggestedBankBusiness , SuggestedBank>,
      ISuggestedBankRepository
    {

        #region Properties

        /// <summary>
        /// Returned by both mapper properties. It becomes null once Dispose runs, so those
        /// properties then yield null.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();




        public SuggestedBankPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) :
            base(asyncConnection, context)
        {
        }

        #endregion

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// The flag is set before base.Dispose, so a second call returns at once even if the base
        /// threw earlier. Any exception is handed to WebErrorLog and not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Both properties expose one object, and the source argument's type selects the direction.
        /// </summary>
        public override IItemMapper<SuggestedBank , SuggestedBankBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<SuggestedBankBusiness , SuggestedBank> MapToDatabase => Mapper;

        class mapper : IItemMapper<SuggestedBankBusiness , SuggestedBank> , IItemMapper<SuggestedBank , SuggestedBankBusiness>
        {
            /// <summary>
            /// A null source returns null without altering a passed destination. A supplied
            /// destination is updated in place and returned; otherwise a new SuggestedBank is
            /// built.
            /// </summary>
            public SuggestedBank Map(SuggestedBankBusiness source , SuggestedBank destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination == null ? new SuggestedBank() : destination;

                    // Copies Guid, Modified and the three bank fields ShobeCode, AccountNo and
                    // BankName.
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ShobeCode = source.ShobeCode;
                    destination.AccountNo = source.AccountNo;
                    destination.BankName = source.BankName;

                }
                catch (Exception ex)
                {
                    // If a setter throws, the partly filled destination is still returned after
                    // WebErrorLog gets the exception.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }
            /// <summary>
            /// Reverse direction, with the same null, in-place and error rules, copying the same
            /// five fields into SuggestedBankBusiness.
            /// </summary>
            public SuggestedBankBusiness Map(SuggestedBank source , SuggestedBankBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination == null ? new SuggestedBankBusiness() : destination;

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.ShobeCode = source.ShobeCode;
                    destination.AccountNo = source.AccountNo;
                    destination.BankName = source.BankName;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Delegates to MapperUtilities.MapList with this mapper. The element type of source
            /// picks the list overload.
            /// </summary>
            public List<SuggestedBank> MapList(IEnumerable<SuggestedBankBusiness> source , List<SuggestedBank> destination = null)
            {
                return MapperUtilities.MapList(source , this , destination);
            }

            public List<SuggestedBankBusiness> MapList(IEnumerable<SuggestedBank> source , List<SuggestedBankBusiness> destination = null)
            {
                return MapperUtilities.MapList(source , this , destination);
            }
        }
    }
}
