/*
 * Copies the eight fields that link a product to a warehouse between the business object and the
 * web entity, and also from one business object to another. Each Map overload returns null for a
 * null source, reuses a supplied destination or creates one, copies the amount, first amount,
 * minimum, price, status, both keys and the modified value, and returns the result. Exceptions are
 * logged, not rethrown. The MapList overloads pass sequences to MapperUtilities.MapList, which
 * relies on the matching Map overload here for each item.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// The class has no fields. All three directions use the same property list, so the lists must
    /// stay in step when a property is added.
    /// </summary>
    public class PrdAnbarRelationMapper :
        IItemMapper<PrdAnbarRelationBusiness, WebPrdAnbarRelation>,
        IItemMapper<PrdAnbarRelationBusiness, PrdAnbarRelationBusiness>,
        IItemMapper<WebPrdAnbarRelation, PrdAnbarRelationBusiness>
    {
        /// <summary>
        /// A single stateless shared instance that callers reuse instead of creating their own.
        /// </summary>
        public static PrdAnbarRelationMapper Instance { get; private set; } = new PrdAnbarRelationMapper();

        /// <summary>
        /// Unlike the payment mappers, this copies no Guid property. The record is carried by its
        /// PrdGuid and AnbarGuid values.
        /// </summary>
        public WebPrdAnbarRelation Map(PrdAnbarRelationBusiness source, WebPrdAnbarRelation destination = null)
        {
            try
            {
                // A null source yields null even when a destination was passed. That destination
                // is left unmodified.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new WebPrdAnbarRelation();
                destination.Amount	 	= source.Amount	 ;
                destination.AnbarGuid	 	= source.AnbarGuid	 ;
                destination.Min	 	= source.Min	 ;
                destination.AmountFirst	 	= source.AmountFirst	 ;
                destination.Price	 	= source.Price	 ;
                destination.PrdGuid	 	= source.PrdGuid	 ;
                destination.Status	 	= source.Status	 ;
                destination.Modified	 	= source.Modified	 ;
            }
            catch (System.Exception ex)
            {
                // On an exception the error is logged and whatever had been copied so far is
                // returned, so the caller cannot tell a partial copy from a full one.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        /// <summary>
        /// Maps a sequence of business records to web entities. List handling is left to
        /// MapperUtilities.MapList.
        /// </summary>
        public System.Collections.Generic.List<WebPrdAnbarRelation> MapList(System.Collections.Generic.IEnumerable<PrdAnbarRelationBusiness> source, System.Collections.Generic.List<WebPrdAnbarRelation> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Copies business onto business. A reused destination is updated in place; without one, a
        /// new separate object is returned.
        /// </summary>
        public PrdAnbarRelationBusiness Map(PrdAnbarRelationBusiness source, PrdAnbarRelationBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new PrdAnbarRelationBusiness();
                destination.Amount	 	= source.Amount	 ;
                destination.AnbarGuid	 	= source.AnbarGuid	 ;
                destination.Min	 	= source.Min	 ;
                destination.AmountFirst	 	= source.AmountFirst	 ;
                destination.Price	 	= source.Price	 ;
                destination.PrdGuid	 	= source.PrdGuid	 ;
                destination.Status	 	= source.Status	 ;
                destination.Modified	 	= source.Modified	 ;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        public System.Collections.Generic.List<PrdAnbarRelationBusiness> MapList(System.Collections.Generic.IEnumerable<PrdAnbarRelationBusiness> source, System.Collections.Generic.List<PrdAnbarRelationBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// The inbound direction, from web entity to business object, with the same null, reuse and
        /// logging behaviour.
        /// </summary>
        public PrdAnbarRelationBusiness Map(WebPrdAnbarRelation source, PrdAnbarRelationBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new PrdAnbarRelationBusiness();
                destination.Amount	 	= source.Amount	 ;
                destination.AnbarGuid	 	= source.AnbarGuid	 ;
                destination.Min	 	= source.Min	 ;
                destination.AmountFirst	 	= source.AmountFirst	 ;
                destination.Price	 	= source.Price	 ;
                destination.PrdGuid	 	= source.PrdGuid	 ;
                destination.Status	 	= source.Status	 ;
                destination.Modified	 	= source.Modified	 ;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        /// <summary>
        /// Maps a sequence of web entities to business objects through the overload above.
        /// </summary>
        public System.Collections.Generic.List<PrdAnbarRelationBusiness> MapList(System.Collections.Generic.IEnumerable<WebPrdAnbarRelation> source, System.Collections.Generic.List<PrdAnbarRelationBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
    
}
