/*
 * Declares a read-write contract over IHasGuid mapping a DepartmentGuid to FirstLevel, SecondLevel
 * and ThirdLevel strings.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IDepartmentCategory : IHasGuid
    {
        Guid DepartmentGuid { get; set; }
        string FirstLevel { get; set; }
        string SecondLevel { get; set; }
        string ThirdLevel { get; set; }
    }
}
