/*
 * Copies PrdAnbarGardani records between the business and web types and between two business
 * objects. All three Map overloads move the same seventeen fields: Guid, Modified, DateM,
 * DateSabt, Number, SanadNo, SanadSt, eight account references, UserGuid and Description. The
 * account references are debit and credit sides for Kasr and for Ezafe, each side given as a
 * Tafsil Guid and a Moein Guid. Each overload returns null for a null source, fills the passed
 * destination in place or creates one, and logs rather than throws on failure. The MapList
 * overloads pass sequences with this mapper to MapperUtilities.MapList.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class PrdAnbarGardaniMapper : IItemMapper<PrdAnbarGardaniBusiness, WebPrdAnbarGardani>
        , IItemMapper<PrdAnbarGardaniBusiness, PrdAnbarGardaniBusiness>
        , IItemMapper<WebPrdAnbarGardani, PrdAnbarGardaniBusiness>
    {
        /// <summary>
        /// The class keeps no fields of its own, so this single instance can be shared by all
        /// callers, and the private setter stops other classes from swapping it.
        /// </summary>
        public static PrdAnbarGardaniMapper Instance { get; private set; } = new PrdAnbarGardaniMapper();

        /// <summary>
        /// Business to web. A null source returns null even when a destination was passed, and that
        /// destination is left unchanged.
        /// </summary>
        public WebPrdAnbarGardani Map(PrdAnbarGardaniBusiness source, WebPrdAnbarGardani destination = null)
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
                    destination = new WebPrdAnbarGardani();
                }
                // Fields are assigned one at a time. If an assignment throws partway, a reused
                // destination ends up with new values for the fields already set and its old
                // values for the rest.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateM = source.DateM;
                destination.DateSabt = source.DateSabt;
                destination.Number = source.Number;
                destination.SanadNo = source.SanadNo;
                
                destination.SanadSt = source.SanadSt;
                
                // The Kasr and Ezafe references are copied as four independent Guids each, so a
                // reused destination keeps no stale account reference from an earlier record.
                destination.KasrDebitTafsilGuid = source.KasrDebitTafsilGuid;
                
                destination.KasrDebitMoeinGuid = source.KasrDebitMoeinGuid;
                
                destination.KasrCreditTafsilGuid = source.KasrCreditTafsilGuid;
                
                destination.KasrCreditMoeinGuid = source.KasrCreditMoeinGuid;
                
                destination.EzafeDebitTafsilGuid = source.EzafeDebitTafsilGuid;
                
                destination.EzafeCreditTafsilGuid = source.EzafeCreditTafsilGuid;
                
                destination.EzafeDebitMoeinGuid = source.EzafeDebitMoeinGuid;
                
                destination.EzafeCreditMoeinGuid = source.EzafeCreditMoeinGuid;
                
                destination.UserGuid = source.UserGuid;
                
                destination.Description = source.Description;
                
            }
            catch (Exception ex)
            {
                // Logged, not rethrown, so the caller receives the destination only as far as it
                // was filled.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Business to business, with the same field set as the web overloads. So a round trip from
        /// business to web and back keeps all seventeen fields.
        /// </summary>
        public PrdAnbarGardaniBusiness Map(PrdAnbarGardaniBusiness source, PrdAnbarGardaniBusiness destination = null)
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
                    destination = new PrdAnbarGardaniBusiness();
                }
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateM = source.DateM;
                destination.DateSabt = source.DateSabt;
                destination.Number = source.Number;
                destination.SanadNo = source.SanadNo;
                
                destination.SanadSt = source.SanadSt;
                
                destination.KasrDebitTafsilGuid = source.KasrDebitTafsilGuid;
                
                destination.KasrDebitMoeinGuid = source.KasrDebitMoeinGuid;
                
                destination.KasrCreditTafsilGuid = source.KasrCreditTafsilGuid;
                
                destination.KasrCreditMoeinGuid = source.KasrCreditMoeinGuid;
                
                destination.EzafeDebitTafsilGuid = source.EzafeDebitTafsilGuid;
                
                destination.EzafeCreditTafsilGuid = source.EzafeCreditTafsilGuid;
                
                destination.EzafeDebitMoeinGuid = source.EzafeDebitMoeinGuid;
                
                destination.EzafeCreditMoeinGuid = source.EzafeCreditMoeinGuid;
                
                destination.UserGuid = source.UserGuid;
                
                destination.Description = source.Description;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Web to business. Business members outside these seventeen fields keep their existing
        /// values when a destination is passed, or their starting values on a new object.
        /// </summary>
        public PrdAnbarGardaniBusiness Map(WebPrdAnbarGardani source, PrdAnbarGardaniBusiness destination = null)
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
                    destination = new PrdAnbarGardaniBusiness();
                }
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DateM = source.DateM;
                destination.DateSabt = source.DateSabt;
                destination.Number = source.Number;
                destination.SanadNo = source.SanadNo;
                
                destination.SanadSt = source.SanadSt;
                
                destination.KasrDebitTafsilGuid = source.KasrDebitTafsilGuid;
                
                destination.KasrDebitMoeinGuid = source.KasrDebitMoeinGuid;
                
                destination.KasrCreditTafsilGuid = source.KasrCreditTafsilGuid;
                
                destination.KasrCreditMoeinGuid = source.KasrCreditMoeinGuid;
                
                destination.EzafeDebitTafsilGuid = source.EzafeDebitTafsilGuid;
                
                destination.EzafeCreditTafsilGuid = source.EzafeCreditTafsilGuid;
                
                destination.EzafeDebitMoeinGuid = source.EzafeDebitMoeinGuid;
                
                destination.EzafeCreditMoeinGuid = source.EzafeCreditMoeinGuid;
                
                destination.UserGuid = source.UserGuid;
                
                destination.Description = source.Description;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// The business-to-web and business-to-business list overloads share a source type, so the
        /// destination list's type must be given explicitly to pick one. A bare null is ambiguous.
        /// </summary>
        public List<WebPrdAnbarGardani> MapList(IEnumerable<PrdAnbarGardaniBusiness> source, List<WebPrdAnbarGardani> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<PrdAnbarGardaniBusiness> MapList(IEnumerable<PrdAnbarGardaniBusiness> source, List<PrdAnbarGardaniBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web items go to business objects. This is the only overload with a web source, so
        /// destination can be left out.
        /// </summary>
        public List<PrdAnbarGardaniBusiness> MapList(IEnumerable<WebPrdAnbarGardani> source, List<PrdAnbarGardaniBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
