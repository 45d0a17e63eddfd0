/*
 * Copies the seven fields of a cash payment line between its business object and its web entity,
 * and also from one business object to another. Each Map overload returns null for a null source,
 * writes into the supplied destination or a new one, and logs exceptions instead of throwing them.
 * The MapList overloads pass whole sequences to MapperUtilities.MapList with this mapper doing
 * each item. PardakhtMapper uses Instance to convert a payment's Naghd collection.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// The class has no fields. The three directions repeat the same property list, so a new
    /// property has to be added to all three.
    /// </summary>
    public class PardakhtNaghdMapper :
        IItemMapper<PardakhtNaghdBusiness, WebPardakhtNaghd>,
        IItemMapper<PardakhtNaghdBusiness, PardakhtNaghdBusiness>,
        IItemMapper<WebPardakhtNaghd, PardakhtNaghdBusiness>
    {
        /// <summary>
        /// One shared instance with no state, reused by every caller, including the payment mapper.
        /// </summary>
        public static PardakhtNaghdMapper Instance { get; private set; } = new PardakhtNaghdMapper();

        /// <summary>
        /// A supplied destination is overwritten in place and returned. Only the seven listed
        /// properties change.
        /// </summary>
        public WebPardakhtNaghd Map(PardakhtNaghdBusiness source, WebPardakhtNaghd destination = null)
        {
            try
            {
                // A null source returns null and ignores the destination argument, so the caller
                // loses its reference in the return value.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new WebPardakhtNaghd();
                destination.Guid	 	= source.Guid	 ;
                destination.Modified	 	= source.Modified	 ;
                destination.Description	 	= source.Description	 ;
                destination.Price	 	= source.Price	 ;
                destination.TafsilGuid	 	= source.TafsilGuid	 ;
                destination.MoeinGuid	 	= source.MoeinGuid	 ;
                destination.MasterGuid	 	= source.MasterGuid	 ;
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and swallowed. The destination is returned even if only
                // some properties were copied before the failure.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        /// <summary>
        /// Used by PardakhtMapper with a new empty list each time, to build the web Naghd
        /// collection of a payment.
        /// </summary>
        public System.Collections.Generic.List<WebPardakhtNaghd> MapList(System.Collections.Generic.IEnumerable<PardakhtNaghdBusiness> source, System.Collections.Generic.List<WebPardakhtNaghd> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Copies business onto business with the same seven properties. With no destination, this
        /// gives an independent new object.
        /// </summary>
        public PardakhtNaghdBusiness Map(PardakhtNaghdBusiness source, PardakhtNaghdBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new PardakhtNaghdBusiness();
                destination.Guid	 	= source.Guid	 ;
                destination.Modified	 	= source.Modified	 ;
                destination.Description	 	= source.Description	 ;
                destination.Price	 	= source.Price	 ;
                destination.TafsilGuid	 	= source.TafsilGuid	 ;
                destination.MoeinGuid	 	= source.MoeinGuid	 ;
                destination.MasterGuid	 	= source.MasterGuid	 ;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        public System.Collections.Generic.List<PardakhtNaghdBusiness> MapList(System.Collections.Generic.IEnumerable<PardakhtNaghdBusiness> source, System.Collections.Generic.List<PardakhtNaghdBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// The inbound direction, from web entity to business object, with the same null, reuse and
        /// error rules.
        /// </summary>
        public PardakhtNaghdBusiness Map(WebPardakhtNaghd source, PardakhtNaghdBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new PardakhtNaghdBusiness();
                destination.Guid	 	= source.Guid	 ;
                destination.Modified	 	= source.Modified	 ;
                destination.Description	 	= source.Description	 ;
                destination.Price	 	= source.Price	 ;
                destination.TafsilGuid	 	= source.TafsilGuid	 ;
                destination.MoeinGuid	 	= source.MoeinGuid	 ;
                destination.MasterGuid	 	= source.MasterGuid	 ;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        public System.Collections.Generic.List<PardakhtNaghdBusiness> MapList(System.Collections.Generic.IEnumerable<WebPardakhtNaghd> source, System.Collections.Generic.List<PardakhtNaghdBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
    
}
