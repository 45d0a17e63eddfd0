/*
 * News item that extends IHasGuid, with title, short and full text, meta fields, a picture URL, a
 * NewsType and an St flag; DateSh is get-only beside DateM.
 */
using System;


namespace PacketParser.Entities
{
    public interface INews : IHasGuid
    {
        string Category { get; set; }
        DateTime DateM { get; set; }
        string DateSh { get; }
        string FullContent { get; set; }
        string KeyWords { get; set; }
        string MetaDescription { get; set; }
        string PicUrl { get; set; }
        string QuickText { get; set; }
        string Title { get; set; }
        NewsType Type { get; set; }
        bool St { get; set; }
    }


}
