/*
 * Copies a depot's Name, Status, Manfi, Description, Guid and Modified between DepotBusiness and
 * WebDepot, and from one DepotBusiness to another. All three directions copy the same six fields.
 * Each Map fills a supplied destination or a new one, and each MapList passes the sequence and
 * this mapper to MapperUtilities.MapList.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Mapping.BusinessMappers.OrderDepot
{
    public class DepotMapper : IItemMapper<DepotBusiness, WebDepot>, IItemMapper<DepotBusiness, DepotBusiness>, IItemMapper<WebDepot, DepotBusiness>
    {
        /// <summary>
        /// The mapper holds no state, so this single shared instance serves all callers, and only
        /// the class itself can reassign it.
        /// </summary>
        public static DepotMapper Instance { get; private set; } = new DepotMapper();

        /// <summary>
        /// A null source gives a null result and leaves any passed destination unchanged. When a
        /// destination is given, its fields are overwritten and that same object is returned.
        /// </summary>
        public WebDepot Map(DepotBusiness source, WebDepot destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebDepot();

                destination.Name = source.Name;
                destination.Status = source.Status;
                destination.Manfi = source.Manfi;
                destination.Description = source.Description;

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception Ex)
            {
                // Logging swallows the exception, so the caller still receives destination,
                // possibly filled only up to the assignment that threw.
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        public System.Collections.Generic.List<WebDepot> MapList(System.Collections.Generic.IEnumerable<DepotBusiness> source, System.Collections.Generic.List<WebDepot> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// The copy keeps the source's Guid and Modified values instead of producing new ones.
        /// </summary>
        public DepotBusiness Map(DepotBusiness source, DepotBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new DepotBusiness();

                destination.Name = source.Name;
                destination.Status = source.Status;
                destination.Manfi = source.Manfi;
                destination.Description = source.Description;

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        /// <summary>
        /// This overload and the one returning List&lt;WebDepot&gt; both accept
        /// IEnumerable&lt;DepotBusiness&gt;. The destination argument must therefore be a typed
        /// list to tell them apart, and leaving it out or passing a bare null does not compile.
        /// </summary>
        public System.Collections.Generic.List<DepotBusiness> MapList(System.Collections.Generic.IEnumerable<DepotBusiness> source, System.Collections.Generic.List<DepotBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public DepotBusiness Map(WebDepot source, DepotBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new DepotBusiness();

                destination.Name = source.Name;
                destination.Status = source.Status;
                destination.Manfi = source.Manfi;
                destination.Description = source.Description;

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        /// <summary>
        /// The source type alone selects this overload, because no other MapList takes
        /// IEnumerable&lt;WebDepot&gt;.
        /// </summary>
        public System.Collections.Generic.List<DepotBusiness> MapList(System.Collections.Generic.IEnumerable<WebDepot> source, System.Collections.Generic.List<DepotBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
