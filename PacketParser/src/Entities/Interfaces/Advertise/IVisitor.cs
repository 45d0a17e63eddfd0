/*
 * Declares a read-write contract over IHasGuid with short MasterCount and SlaveCount, an IsAgent
 * flag, AdvReplacement, FullName and Phone strings, a DepartmentGuid, and both a bool Status and a
 * string Enable_Status.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IVisitor : IHasGuid
    {
        short MasterCount { get; set; }
        short SlaveCount { get; set; }
        bool IsAgent { get; set; }
        string AdvReplacement { get; set; }
        string FullName { get; set; }
        bool Status { get; set; }
        string Enable_Status { get; set; }
        string Phone { get; set; }
        Guid DepartmentGuid { get; set; }
    }
}
