/*
 * Declares a read-write contract over IHasGuid for a named, priced entry in a GroupGuid, with an
 * IsPishNevis flag, and image, title, content and two category lists, each held in one string.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IAdvAdvertise : IHasGuid
    {
        string Name { get; set; }
        Guid GroupGuid { get; set; }
        decimal Price { get; set; }
        bool IsPishNevis { get; set; }
        string ImageList { get; set; }
        string TitleList { get; set; }
        string ContentList { get; set; }
        string DivatCategoryList { get; set; }
        string SheypoorCategoryList { get; set; }
    }
}
