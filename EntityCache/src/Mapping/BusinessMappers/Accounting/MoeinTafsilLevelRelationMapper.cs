/*
 * Copies the fields of a Moein–TafsilLevel relation in three ways: from the web type to the
 * business type, from the business type to the web type, and from one business object to another.
 * Each Map overload returns null for a null source. Otherwise it fills the passed destination in
 * place, or a new object, and returns it. Any exception is logged rather than thrown. The MapList
 * overloads hand sequences, together with this mapper, to MapperUtilities.MapList. Only the
 * business-to-business copy carries Modified.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class MoeinTafsilLevelRelationMapper : IItemMapper<MoeinTafsilLevelRelationsBusiness, WebMoeinTafsilLevelRelation>
        , IItemMapper<MoeinTafsilLevelRelationsBusiness, MoeinTafsilLevelRelationsBusiness>
        , IItemMapper<WebMoeinTafsilLevelRelation, MoeinTafsilLevelRelationsBusiness>
    {
        /// <summary>
        /// The class keeps no fields of its own, so this one shared instance can serve every
        /// caller, and the private setter keeps other classes from replacing it.
        /// </summary>
        public static MoeinTafsilLevelRelationMapper Instance { get; private set; } = new MoeinTafsilLevelRelationMapper();

        /// <summary>
        /// Web to business. Modified is not copied, so an existing destination keeps its own
        /// Modified value and a new one keeps whatever value the type starts with.
        /// </summary>
        public MoeinTafsilLevelRelationsBusiness Map(WebMoeinTafsilLevelRelation source, MoeinTafsilLevelRelationsBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    // A null source returns null even when a destination was passed, and that
                    // passed object is left unchanged.
                    destination = null;
                    return destination;
                }
                if (destination is null)
                {
                    destination = new MoeinTafsilLevelRelationsBusiness();
                }
                destination.Guid = source.Guid;
                destination.MoeinGuid = source.MoeinGuid;
                
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
                
            }
            catch (Exception ex)
            {
                // The exception is logged, not rethrown, so the caller gets the destination as it
                // stood at the failure, possibly only partly filled.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Business to business, the only overload here that also copies Modified. Destination has
        /// no default in this overload, so a direct call on the class must pass it, even as null.
        /// </summary>
        public MoeinTafsilLevelRelationsBusiness Map(MoeinTafsilLevelRelationsBusiness source, MoeinTafsilLevelRelationsBusiness destination)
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
                    destination = new MoeinTafsilLevelRelationsBusiness();
                }
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.MoeinGuid = source.MoeinGuid;
                
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Business to web, which, like the web-to-business overload, leaves Modified out.
        /// </summary>
        public WebMoeinTafsilLevelRelation Map(MoeinTafsilLevelRelationsBusiness source, WebMoeinTafsilLevelRelation destination = null)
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
                    destination = new WebMoeinTafsilLevelRelation();
                }
                destination.Guid = source.Guid;
                destination.MoeinGuid = source.MoeinGuid;
                
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// This is the only list overload taking web items, so its destination may be left out.
        /// </summary>
        public List<MoeinTafsilLevelRelationsBusiness> MapList(IEnumerable<WebMoeinTafsilLevelRelation> source, List<MoeinTafsilLevelRelationsBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Two list overloads take business items, and only the type of the destination list tells
        /// them apart. A call that omits it, or passes a bare null, does not compile and needs a
        /// typed list.
        /// </summary>
        public List<MoeinTafsilLevelRelationsBusiness> MapList(IEnumerable<MoeinTafsilLevelRelationsBusiness> source, List<MoeinTafsilLevelRelationsBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<WebMoeinTafsilLevelRelation> MapList(IEnumerable<MoeinTafsilLevelRelationsBusiness> source, List<WebMoeinTafsilLevelRelation> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
