/*
 * Converts news items between NewsBusiness and WebNews in both directions, and copies one
 * NewsBusiness into another. The three Map overloads share one shape. Each checks for null, reuses
 * or creates the destination, then assigns twelve properties, from Guid through Type, in the same
 * order. The MapList overloads forward a sequence, the optional target list and this mapper to
 * MapperUtilities.MapList. Instance is one shared object, and since the class has no instance
 * fields it keeps nothing between calls.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    public class NewsMapper :
        IItemMapper<NewsBusiness, WebNews> ,
        IItemMapper<NewsBusiness, NewsBusiness> ,
        IItemMapper<WebNews, NewsBusiness>
    {
        public static NewsMapper Instance { get; private set; } = new NewsMapper();
        /// <summary>
        /// A null source gives null and ignores the passed destination. The order of the properties
        /// matters on failure, because an exception is logged through WebErrorLog and swallowed. If
        /// reading FullContent threw, Guid, Modified, St, Category and DateM would already hold the
        /// new values, while FullContent and everything from KeyWords through Type would keep the
        /// old ones.
        /// </summary>
        public WebNews Map(NewsBusiness source, WebNews destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new WebNews();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.St = source.St;
                destination.Category = source.Category;
                destination.DateM = source.DateM;
                destination.FullContent = source.FullContent;
                destination.KeyWords = source.KeyWords;
                destination.MetaDescription = source.MetaDescription;
                destination.PicUrl = source.PicUrl;
                destination.QuickText = source.QuickText;
                destination.Title = source.Title;
                destination.Type = source.Type;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<WebNews> MapList(IEnumerable<NewsBusiness> source, List<WebNews> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }

        /// <summary>
        /// Passing no destination creates a fresh copy, and passing one overwrites that object in
        /// place. Properties of reference type are assigned rather than cloned, so both objects
        /// then point to the same values.
        /// </summary>
        public NewsBusiness Map(NewsBusiness source, NewsBusiness destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new NewsBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.St = source.St;
                destination.Category = source.Category;
                destination.DateM = source.DateM;
                destination.FullContent = source.FullContent;
                destination.KeyWords = source.KeyWords;
                destination.MetaDescription = source.MetaDescription;
                destination.PicUrl = source.PicUrl;
                destination.QuickText = source.QuickText;
                destination.Title = source.Title;
                destination.Type = source.Type;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<NewsBusiness> MapList(IEnumerable<NewsBusiness> source, List<NewsBusiness> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }
        /// <summary>
        /// A property added to NewsBusiness or WebNews is only carried across if it is also
        /// assigned in every Map overload. None of them copies anything beyond the twelve
        /// properties listed.
        /// </summary>
        public NewsBusiness Map(WebNews source, NewsBusiness destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new NewsBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.St = source.St;
                destination.Category = source.Category;
                destination.DateM = source.DateM;
                destination.FullContent = source.FullContent;
                destination.KeyWords = source.KeyWords;
                destination.MetaDescription = source.MetaDescription;
                destination.PicUrl = source.PicUrl;
                destination.QuickText = source.QuickText;
                destination.Title = source.Title;
                destination.Type = source.Type;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// This instance is passed as the mapper for WebNews-to-NewsBusiness items.
        /// </summary>
        public List<NewsBusiness> MapList(IEnumerable<WebNews> source, List<NewsBusiness> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }
    }
}
