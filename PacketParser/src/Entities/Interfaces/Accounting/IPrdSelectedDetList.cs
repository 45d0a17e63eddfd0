/*
 * Declares a row contract over IHasGuid that ties a PrdGuid to a MasterGuid with a description.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IPrdSelectedDetList: IHasGuid
    {
        Guid PrdGuid { get; set; }
        Guid MasterGuid { get; set; }
        string Description { get; set; }
    }
}
