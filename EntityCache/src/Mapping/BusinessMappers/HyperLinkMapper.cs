/*
 * Copies link records between HyperLinkBusiness and WebHyperLink, and from one HyperLinkBusiness
 * into another. Every direction assigns the same twelve properties, including Guid, Modified,
 * ParentGuid, Order, Title, Url and St. Each Map fills a given destination in place or creates
 * one, and returns null for a null source. It logs rather than rethrows any exception raised while
 * copying. The MapList overloads hand sequences to MapperUtilities.MapList with this mapper.
 */
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// Three IItemMapper contracts on one type with no fields; parameter types choose the
    /// direction.
    /// </summary>
    public class HyperLinkMapper :
        IItemMapper<HyperLinkBusiness, WebHyperLink>,
        IItemMapper<HyperLinkBusiness, HyperLinkBusiness>,
        IItemMapper<WebHyperLink, HyperLinkBusiness>
    {
        /// <summary>
        /// The shared instance is created once; the private setter keeps reassignment inside this
        /// class.
        /// </summary>
        public static HyperLinkMapper Instance { get; private set; } = new HyperLinkMapper();
        
        /// <summary>
        /// Business to web: copies the twelve properties unchanged, so ParentGuid and Order on the
        /// web object match the business object exactly.
        /// </summary>
        public WebHyperLink Map(HyperLinkBusiness source, WebHyperLink destination = null)
        {
            try
            {
                // A null source gives null, and a supplied destination is left as it was.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                    destination = new WebHyperLink();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Category = source.Category;
                destination.Enable = source.Enable;
                destination.Icon = source.Icon;
                destination.Order = source.Order;
                destination.ParentGuid = source.ParentGuid;
                destination.Style = source.Style;
                destination.Target = source.Target;
                destination.Title = source.Title;
                destination.Url = source.Url;
                destination.St = source.St;
            }
            catch (System.Exception ex)
            {
                // The exception is logged and the current destination is returned. For example, if
                // Order failed, Guid through Icon would be new while Order onward would keep their
                // old values.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Passes this as the element mapper for HyperLinkBusiness to WebHyperLink.
        /// </summary>
        public List<WebHyperLink> MapList(IEnumerable<HyperLinkBusiness> source, List<WebHyperLink> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business to business: copies the same twelve properties into a new or existing
        /// HyperLinkBusiness.
        /// </summary>
        public HyperLinkBusiness Map(HyperLinkBusiness source, HyperLinkBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                    destination = new HyperLinkBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Category = source.Category;
                destination.Enable = source.Enable;
                destination.Icon = source.Icon;
                destination.Order = source.Order;
                destination.ParentGuid = source.ParentGuid;
                destination.Style = source.Style;
                destination.Target = source.Target;
                destination.Title = source.Title;
                destination.Url = source.Url;
                destination.St = source.St;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<HyperLinkBusiness> MapList(IEnumerable<HyperLinkBusiness> source, List<HyperLinkBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web to business: the mirror of the first Map, so a link mapped to web and back keeps all
        /// twelve values.
        /// </summary>
        public HyperLinkBusiness Map(WebHyperLink source, HyperLinkBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                    destination = new HyperLinkBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Category = source.Category;
                destination.Enable = source.Enable;
                destination.Icon = source.Icon;
                destination.Order = source.Order;
                destination.ParentGuid = source.ParentGuid;
                destination.Style = source.Style;
                destination.Target = source.Target;
                destination.Title = source.Title;
                destination.Url = source.Url;
                destination.St = source.St;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<HyperLinkBusiness> MapList(IEnumerable<WebHyperLink> source, List<HyperLinkBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
