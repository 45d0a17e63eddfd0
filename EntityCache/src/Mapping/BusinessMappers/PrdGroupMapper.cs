/*
 * Copies product group data between PrdGroupBusiness and WebPrdGroup in both directions, and from
 * one PrdGroupBusiness to another. Each Map overload copies the same fourteen properties, one by
 * one, onto either the destination it is given or a new object. Each MapList overload passes its
 * sequence and this mapper to MapperUtilities.MapList. Exceptions thrown inside Map are logged
 * through WebErrorLog and are not rethrown.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;


namespace EntityCache.Mapping.BusinessMappers
{
    public class PrdGroupMapper : IItemMapper<PrdGroupBusiness, WebPrdGroup>, IItemMapper<PrdGroupBusiness, PrdGroupBusiness>, IItemMapper<WebPrdGroup, PrdGroupBusiness>
    {
        /// <summary>
        /// A shared instance created once when the type is initialised. The mapper has no instance
        /// fields, so callers can reuse this instance instead of constructing new ones.
        /// </summary>
        public static PrdGroupMapper Instance { get; private set; } = new PrdGroupMapper();

        #region PrdGroupBusiness>> WebPrdGroup

        /// <summary>
        /// When a destination is passed in, it is filled in place and returned, so existing
        /// references to it see the new values. Without one, a new WebPrdGroup is created.
        /// </summary>
        public WebPrdGroup Map(PrdGroupBusiness source, WebPrdGroup destination = null)
        {
            try
            {
                // A null source returns null even if a destination was supplied, and that supplied
                // object is left unchanged.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebPrdGroup();

                // explicit properties of PrdGroupBusiness class
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Description = source.Description;
                destination.HtmlFull = source.HtmlFull;
                destination.HtmlQuick = source.HtmlQuick;
                destination.Name = source.Name;
                destination.Pic = source.Pic;
                destination.Special = source.Special;
                destination.Status = source.Status;
                destination.TechInfoData = source.TechInfoData;

                // ParentGuid, Level, Code and FullCode are copied as they are. Nothing here
                // derives Level or FullCode from the parent.
                destination.ParentGuid = source.ParentGuid;
                destination.Level = source.Level;
                destination.Code = source.Code;
                destination.FullCode = source.FullCode;
            }
            catch (Exception ex)
            {
                // After logging, the method still returns destination. It may hold only the
                // properties that were assigned before the exception was thrown.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// The optional destination list is passed to MapperUtilities.MapList unchanged, together
        /// with this mapper as the item mapper.
        /// </summary>
        public List<WebPrdGroup> MapList(IEnumerable<PrdGroupBusiness> source, List<WebPrdGroup> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion

        #region PrdGroupBusiness>> PrdGroupBusiness

        /// <summary>
        /// Copies the same fourteen values into a new PrdGroupBusiness, or overwrites the fields of
        /// the one supplied. The null handling and exception logging are the same as in the web
        /// overload.
        /// </summary>
        public PrdGroupBusiness Map(PrdGroupBusiness source, PrdGroupBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new PrdGroupBusiness();

                // explicit properties of PrdGroupBusiness class
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Description = source.Description;
                destination.HtmlFull = source.HtmlFull;
                destination.HtmlQuick = source.HtmlQuick;
                destination.Name = source.Name;
                destination.Pic = source.Pic;
                destination.Special = source.Special;
                destination.Status = source.Status;
                destination.TechInfoData = source.TechInfoData;

                destination.ParentGuid = source.ParentGuid;
                destination.Level = source.Level;
                destination.Code = source.Code;
                destination.FullCode = source.FullCode;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<PrdGroupBusiness> MapList(IEnumerable<PrdGroupBusiness> source, List<PrdGroupBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion

        #region WebPrdGroup>> PrdGroupBusiness

        /// <summary>
        /// Maps in the reverse direction, from WebPrdGroup to PrdGroupBusiness, with the same
        /// in-place or new-object choice as the other overloads.
        /// </summary>
        public PrdGroupBusiness Map(WebPrdGroup source, PrdGroupBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new PrdGroupBusiness();

                // explicit properties of WebPrdGroup class
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Description = source.Description;
                destination.HtmlFull = source.HtmlFull;
                destination.HtmlQuick = source.HtmlQuick;
                destination.Name = source.Name;
                destination.Pic = source.Pic;
                destination.Special = source.Special;
                destination.Status = source.Status;
                destination.TechInfoData = source.TechInfoData;

                destination.ParentGuid = source.ParentGuid;
                destination.Level = source.Level;
                destination.Code = source.Code;
                destination.FullCode = source.FullCode;

                // implicit properties of WebPrdGroup class
                destination.TechInfoData = source?.TechInfoData?.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Same delegation as the other MapList overloads. Because the argument types are
        /// WebPrdGroup and PrdGroupBusiness, this mapper is passed for the web-to-business
        /// direction.
        /// </summary>
        public List<PrdGroupBusiness> MapList(IEnumerable<WebPrdGroup> source, List<PrdGroupBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion

    }
}
