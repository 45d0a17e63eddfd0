/*
 * Declares a read-write contract over IHasGuid for a named group pointing to a ParentGuid, with a
 * Status flag and a Modified time.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Note
{
    public interface INoteGroup : IHasGuid
    {
         Guid Guid { get; set; }
             DateTime Modified { get; set; }
             Guid ParentGuid { get; set; }
             string Name { get; set; }
             bool Status { get; set; }           
    }
}
