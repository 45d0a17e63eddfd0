/*
 * Link entry that extends IHasGuid, with title, URL, target, style, icon, category and Order, and
 * nesting through ParentGuid.
 */
using System;


namespace PacketParser.Entities
{
    public interface IHyperLink : IHasGuid
    {
        string Category { get; set; }
        bool Enable { get; set; }
        string Icon { get; set; }
        /// <summary>
        /// Order is a short, so it can sort at most 32767 positive positions.
        /// </summary>
        short Order { get; set; }
        Guid ParentGuid { get; set; }
        string Style { get; set; }
        string Target { get; set; }
        string Title { get; set; }
        string Url { get; set; }
        bool St { get; set; }
    }
}
