/*
 * Copies PrdAnbarGardaniDet rows between the business and web types and between two business
 * objects. Each Map overload returns null for a null source. Otherwise it fills and returns the
 * passed destination, or a new one, and it logs exceptions instead of throwing. Seven fields go
 * every way: Guid, Modified, MasterGuid, DptGuid, QtKasr, QtEzafe and UnitPrice. QtRealAmount
 * moves only in the business-to-business copy. The MapList overloads pass sequences and this
 * mapper to MapperUtilities.MapList.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class PrdAnbarGardaniDetMapper : IItemMapper<PrdAnbarGardaniDetBusiness, WebPrdAnbarGardaniDet>
        , IItemMapper<PrdAnbarGardaniDetBusiness, PrdAnbarGardaniDetBusiness>
        , IItemMapper<WebPrdAnbarGardaniDet, PrdAnbarGardaniDetBusiness>
    {
        /// <summary>
        /// The class keeps no fields, so this single instance can be shared, and only this class
        /// can replace it.
        /// </summary>
        public static PrdAnbarGardaniDetMapper Instance { get; private set; } = new PrdAnbarGardaniDetMapper();

        /// <summary>
        /// Business to web. QtRealAmount is not written, so the web object carries only the seven
        /// shared fields.
        /// </summary>
        public WebPrdAnbarGardaniDet Map(PrdAnbarGardaniDetBusiness source, WebPrdAnbarGardaniDet destination = null)
        {
            try
            {
                if (source is null)
                {
                    // A null source yields null and leaves any passed destination untouched.
                    destination = null;
                    return destination;
                }
                if (destination is null)
                {
                    destination = new WebPrdAnbarGardaniDet();
                }
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.MasterGuid = source.MasterGuid;
                destination.DptGuid = source.DptGuid;
                destination.QtKasr = source.QtKasr;
                
                destination.QtEzafe = source.QtEzafe;
                
                destination.UnitPrice = source.UnitPrice;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Business to business, the only path that carries QtRealAmount. Members of the business
        /// type not listed here keep their earlier values in a passed destination.
        /// </summary>
        public PrdAnbarGardaniDetBusiness Map(PrdAnbarGardaniDetBusiness source, PrdAnbarGardaniDetBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }
                if (destination is null)
                {
                    destination = new PrdAnbarGardaniDetBusiness();
                }
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.MasterGuid = source.MasterGuid;
                destination.DptGuid = source.DptGuid;
                destination.QtKasr = source.QtKasr;
                
                destination.QtEzafe = source.QtEzafe;
                
                destination.UnitPrice = source.UnitPrice;
                
                destination.QtRealAmount = source.QtRealAmount;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Web to business. QtRealAmount is not touched. For example, mapping a web row onto an
        /// existing business object whose QtRealAmount is 5 leaves it at 5, and a new object keeps
        /// its starting value.
        /// </summary>
        public PrdAnbarGardaniDetBusiness Map(WebPrdAnbarGardaniDet source, PrdAnbarGardaniDetBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }
                if (destination is null)
                {
                    destination = new PrdAnbarGardaniDetBusiness();
                }
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.MasterGuid = source.MasterGuid;
                destination.DptGuid = source.DptGuid;
                destination.QtKasr = source.QtKasr;
                
                destination.QtEzafe = source.QtEzafe;
                
                destination.UnitPrice = source.UnitPrice;
                
            }
            catch (Exception ex)
            {
                // Logged, not rethrown, so the returned destination may hold only the fields set
                // before the failure.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        public List<WebPrdAnbarGardaniDet> MapList(IEnumerable<PrdAnbarGardaniDetBusiness> source, List<WebPrdAnbarGardaniDet> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Like the business-to-web list overload, this one takes business items, so the
        /// destination list's type must be given to choose between them. Omitting it, or passing a
        /// bare null, will not compile.
        /// </summary>
        public List<PrdAnbarGardaniDetBusiness> MapList(IEnumerable<PrdAnbarGardaniDetBusiness> source, List<PrdAnbarGardaniDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This is the only list overload with a web source, so destination may be left out.
        /// </summary>
        public List<PrdAnbarGardaniDetBusiness> MapList(IEnumerable<WebPrdAnbarGardaniDet> source, List<PrdAnbarGardaniDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
