/*
 * Declares the same shape as ICusSelected over IHasGuid: Code, Title, an optional short Type, a
 * UGuid and a Description.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IPrdSelected : IHasGuid
    {
        string Code { get; set; }
        string Title { get; set; }
        short? Type { get; set; }
        Guid UGuid { get; set; }
        string Description { get; set; }
    }
}
