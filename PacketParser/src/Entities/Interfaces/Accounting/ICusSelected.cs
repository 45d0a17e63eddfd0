/*
 * Declares a read-write contract over IHasGuid with a Code, a Title, a nullable short Type that
 * may be absent, a UGuid and a Description.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ICusSelected : IHasGuid
    {
        string Code { get; set; }
        string Title { get; set; }
        short? Type { get; set; }
        Guid UGuid { get; set; }
        string Description { get; set; }
    }
}
