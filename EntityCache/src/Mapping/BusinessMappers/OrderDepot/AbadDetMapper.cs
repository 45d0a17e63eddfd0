/*
 * Copies the shape-detail fields (X, Y, Z, Count, ShapeType, ShapeInformation) plus Guid and
 * Modified between AbadDetBusiness and WebAbad in both directions, and from one AbadDetBusiness to
 * another. Each Map overload either fills the destination the caller supplies or creates a new
 * one. Each MapList overload passes the sequence, this mapper and the destination list to
 * MapperUtilities.MapList. OrderAbadMapper uses the shared Instance to convert the detail lists of
 * an order.
 */
using EntityCache.Business;
using EntityCache.Business.OrderDepot;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Mapping.BusinessMappers.OrderDepot
{
    public class AbadDetMapper : IItemMapper<AbadDetBusiness, WebAbad>, IItemMapper<AbadDetBusiness, AbadDetBusiness>, IItemMapper<WebAbad, AbadDetBusiness>
    {
        /// <summary>
        /// The mapper keeps no fields, so callers can share this one instance, and the private
        /// setter stops outside code from replacing it.
        /// </summary>
        public static AbadDetMapper Instance { get; private set; } = new AbadDetMapper();

        /// <summary>
        /// A null source returns null, and a destination the caller passed in is left untouched.
        /// Otherwise the given destination is overwritten field by field and the same object is
        /// returned.
        /// </summary>
        public WebAbad Map(AbadDetBusiness source, WebAbad destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebAbad();

                destination.X = source.X;
                destination.Y = source.Y;
                destination.Z = source.Z;
                destination.Count = source.Count;
                destination.ShapeType = source.ShapeType;
                destination.ShapeInformation = source.ShapeInformation;

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception Ex)
            {
                // The exception is logged and not rethrown, so control reaches the return and the
                // caller gets a destination that may hold only the fields copied before the
                // failure.
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        /// <summary>
        /// Only this business-to-business copy carries MasterGuid. A business object built from
        /// WebAbad keeps its earlier MasterGuid if it was reused, or the default of a new object.
        /// </summary>
        public AbadDetBusiness Map(AbadDetBusiness source, AbadDetBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new AbadDetBusiness();

                destination.X = source.X;
                destination.Y = source.Y;
                destination.Z = source.Z;
                destination.Count = source.Count;
                destination.ShapeType = source.ShapeType;
                destination.ShapeInformation = source.ShapeInformation;

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.MasterGuid = source.MasterGuid;
            }
            catch (Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        public AbadDetBusiness Map(WebAbad source, AbadDetBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new AbadDetBusiness();

                destination.X = source.X;
                destination.Y = source.Y;
                destination.Z = source.Z;
                destination.Count = source.Count;
                destination.ShapeType = source.ShapeType;
                destination.ShapeInformation = source.ShapeInformation;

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
        /// Two MapList overloads take IEnumerable&lt;AbadDetBusiness&gt; and differ only in the
        /// list type. A call with just the source, or with a bare null, is therefore ambiguous and
        /// does not compile, so callers pass a typed list such as new List&lt;WebAbad&gt;() to pick
        /// the direction.
        /// </summary>
        public System.Collections.Generic.List<WebAbad> MapList(System.Collections.Generic.IEnumerable<AbadDetBusiness> source, System.Collections.Generic.List<WebAbad> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public System.Collections.Generic.List<AbadDetBusiness> MapList(System.Collections.Generic.IEnumerable<AbadDetBusiness> source, System.Collections.Generic.List<AbadDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This is the only overload taking IEnumerable&lt;WebAbad&gt;, so it can be called with
        /// the source alone.
        /// </summary>
        public System.Collections.Generic.List<AbadDetBusiness> MapList(System.Collections.Generic.IEnumerable<WebAbad> source, System.Collections.Generic.List<AbadDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
