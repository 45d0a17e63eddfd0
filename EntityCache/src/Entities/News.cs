/*
 * Stores one news item keyed by Guid, with category, title, quick and full text, keywords, meta
 * description, picture URL, type and St flag.
 */
using System;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;

namespace EntityCache.Entities
{
    public class News : Serializable<INews>, INews, IHasGuid
    {
        public string Category { get; set; }
        public DateTime DateM { get; set; }
        /// <summary>
        /// Computed on each read by converting DateM to the Shamsi calendar; marked Ignore, so it
        /// has no column.
        /// </summary>
        [Ignore]
        public string DateSh => Calendar.MiladiToShamsi(DateM);
        public string FullContent { get; set; }
        public string KeyWords { get; set; }
        public string MetaDescription { get; set; }
        public string PicUrl { get; set; }
        public string QuickText { get; set; }
        public string Title { get; set; }
        public NewsType Type { get; set; }
        public bool St { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
    }
}
