/*
 * Copies the twelve cheque fields one by one between the business object and the web entity, and
 * also from one business object onto another. Each Map overload returns null for a null source. It
 * fills the destination you pass in, or creates a new one when none is given, and returns it.
 * Errors are logged, not thrown. Each MapList overload hands a whole sequence to
 * MapperUtilities.MapList, passing this mapper so the matching Map overload does the per-item
 * work. PardakhtMapper reaches this class through Instance to convert a payment's CheckSh
 * collection.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// The class has no fields. All three directions copy the same property list, so a property
    /// added to one Map overload has to be added to the other two as well, or that direction will
    /// silently drop it.
    /// </summary>
    public class PardakhtCheckShMapper :
        IItemMapper<PardakhtCheckShBusiness, WebPardakhtCheckSh>,
        IItemMapper<PardakhtCheckShBusiness, PardakhtCheckShBusiness>,
        IItemMapper<WebPardakhtCheckSh, PardakhtCheckShBusiness>
    {
        /// <summary>
        /// This is one shared instance that callers such as PardakhtMapper use. Since the mapper
        /// holds no state, reusing it between calls carries nothing over.
        /// </summary>
        public static PardakhtCheckShMapper Instance { get; private set; } = new PardakhtCheckShMapper();

        /// <summary>
        /// When a destination is supplied, its properties are overwritten in place and that same
        /// object is returned, so the caller's reference sees the changes. Properties that are not
        /// on the list keep their old values.
        /// </summary>
        public WebPardakhtCheckSh Map(PardakhtCheckShBusiness source, WebPardakhtCheckSh destination = null)
        {
            try
            {
                // A null source gives null even when the caller passed a destination. That
                // destination object is not modified, but the caller gets null back instead of it.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // Without a supplied destination, a fresh WebPardakhtCheckSh is created, so the
                // caller always gets a non-null result for a non-null source.
                destination = destination ?? new WebPardakhtCheckSh();
                destination.Guid	 	= source.Guid	 ;
                destination.Modified	 	= source.Modified	 ;
                destination.DateSaresid	 	= source.DateSaresid	 ;
                destination.Description	 	= source.Description	 ;
                destination.Number	 	= source.Number	 ;
                destination.Price	 	= source.Price	 ;
                destination.Status	 	= source.Status	 ;
                destination.Guidbank	 	= source.Guidbank	 ;
                destination.MasterGuid	 	= source.MasterGuid	 ;
                destination.PardakhtDate	 	= source.PardakhtDate	 ;
                destination.Aval2re	 	= source.Aval2re	 ;
                destination.GirandeHTreeGuid	 	= source.GirandeHTreeGuid	 ;
            }
            catch (System.Exception ex)
            {
                // A failure partway through is logged and swallowed. The method then returns the
                // destination as it stands, possibly with only the earlier properties copied, so
                // callers get no exception to react to.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        /// <summary>
        /// Conversion from business to web for a whole sequence. The destination list and the
        /// per-item handling are decided by MapperUtilities.MapList, using the Map overload above.
        /// </summary>
        public System.Collections.Generic.List<WebPardakhtCheckSh> MapList(System.Collections.Generic.IEnumerable<PardakhtCheckShBusiness> source, System.Collections.Generic.List<WebPardakhtCheckSh> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Copies business onto business with the same property list. Passing an existing object
        /// updates it in place; passing none produces a separate copy.
        /// </summary>
        public PardakhtCheckShBusiness Map(PardakhtCheckShBusiness source, PardakhtCheckShBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new PardakhtCheckShBusiness();
                destination.Guid	 	= source.Guid	 ;
                destination.Modified	 	= source.Modified	 ;
                destination.DateSaresid	 	= source.DateSaresid	 ;
                destination.Description	 	= source.Description	 ;
                destination.Number	 	= source.Number	 ;
                destination.Price	 	= source.Price	 ;
                destination.Status	 	= source.Status	 ;
                destination.Guidbank	 	= source.Guidbank	 ;
                destination.MasterGuid	 	= source.MasterGuid	 ;
                destination.PardakhtDate	 	= source.PardakhtDate	 ;
                destination.Aval2re	 	= source.Aval2re	 ;
                destination.GirandeHTreeGuid	 	= source.GirandeHTreeGuid	 ;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        public System.Collections.Generic.List<PardakhtCheckShBusiness> MapList(System.Collections.Generic.IEnumerable<PardakhtCheckShBusiness> source, System.Collections.Generic.List<PardakhtCheckShBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// The inbound direction, from web entity to business object, with the same null, reuse and
        /// error handling as the other two overloads.
        /// </summary>
        public PardakhtCheckShBusiness Map(WebPardakhtCheckSh source, PardakhtCheckShBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new PardakhtCheckShBusiness();
                destination.Guid	 	= source.Guid	 ;
                destination.Modified	 	= source.Modified	 ;
                destination.DateSaresid	 	= source.DateSaresid	 ;
                destination.Description	 	= source.Description	 ;
                destination.Number	 	= source.Number	 ;
                destination.Price	 	= source.Price	 ;
                destination.Status	 	= source.Status	 ;
                destination.Guidbank	 	= source.Guidbank	 ;
                destination.MasterGuid	 	= source.MasterGuid	 ;
                destination.PardakhtDate	 	= source.PardakhtDate	 ;
                destination.Aval2re	 	= source.Aval2re	 ;
                destination.GirandeHTreeGuid	 	= source.GirandeHTreeGuid	 ;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }
            return destination;
        }

        /// <summary>
        /// Turns a sequence of web entities into business objects through the Map overload just
        /// above.
        /// </summary>
        public System.Collections.Generic.List<PardakhtCheckShBusiness> MapList(System.Collections.Generic.IEnumerable<WebPardakhtCheckSh> source, System.Collections.Generic.List<PardakhtCheckShBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
    
}
