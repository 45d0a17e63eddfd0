/*
 * Copies unit data between PrdVahedBusiness and WebPrdVahed in both directions, and from one
 * PrdVahedBusiness to another. Each Map overload copies Guid, Modified, Description, Status and
 * Name onto either a supplied destination or a new object. Each MapList overload passes its
 * sequence and this mapper to MapperUtilities.MapList. Exceptions are logged through WebErrorLog
 * and are not rethrown.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;


namespace EntityCache.Mapping.BusinessMappers
{
    public class PrdVahedMapper : IItemMapper<PrdVahedBusiness, WebPrdVahed>, IItemMapper<PrdVahedBusiness, PrdVahedBusiness>, IItemMapper<WebPrdVahed, PrdVahedBusiness>
    {
        /// <summary>
        /// A single shared instance created when the type is initialised. The class holds no
        /// instance fields.
        /// </summary>
        public static PrdVahedMapper Instance { get; private set; } = new PrdVahedMapper();

        #region PrdVahedBusiness>> WebPrdVahed

        /// <summary>
        /// Reuses the supplied destination when there is one, so its other state and references to
        /// it are kept; otherwise it creates a new WebPrdVahed. Only five properties are written.
        /// </summary>
        public WebPrdVahed Map(PrdVahedBusiness source, WebPrdVahed destination = null)
        {
            try
            {
                // A null source makes the method return null, even when a destination object was
                // passed in.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebPrdVahed();

                // explicit properties of PrdVahedBusiness class
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Description = source.Description;
                destination.Status = source.Status;
                destination.Name = source.Name;
            }
            catch (Exception ex)
            {
                // The logged exception is swallowed, and the destination is returned with only the
                // properties set before the failure.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<WebPrdVahed> MapList(IEnumerable<PrdVahedBusiness> source, List<WebPrdVahed> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion

        #region PrdVahedBusiness>> PrdVahedBusiness

        /// <summary>
        /// Business-to-business copy of the same five properties. It fills a new PrdVahedBusiness
        /// or overwrites the one supplied.
        /// </summary>
        public PrdVahedBusiness Map(PrdVahedBusiness source, PrdVahedBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new PrdVahedBusiness();

                // explicit properties of PrdVahedBusiness class
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Description = source.Description;
                destination.Status = source.Status;
                destination.Name = source.Name;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<PrdVahedBusiness> MapList(IEnumerable<PrdVahedBusiness> source, List<PrdVahedBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion

        #region WebPrdVahed>> PrdVahedBusiness

        /// <summary>
        /// Web-to-business direction. Unlike the product group mapper, it has no second conversion
        /// step, so all five values are copied directly.
        /// </summary>
        public PrdVahedBusiness Map(WebPrdVahed source, PrdVahedBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new PrdVahedBusiness();

                // explicit properties of WebPrdVahed class
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Description = source.Description;
                destination.Status = source.Status;
                destination.Name = source.Name;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Delegates to MapperUtilities.MapList with this mapper. The destination list, if any, is
        /// passed through unchanged.
        /// </summary>
        public List<PrdVahedBusiness> MapList(IEnumerable<WebPrdVahed> source, List<PrdVahedBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion

    }
}
