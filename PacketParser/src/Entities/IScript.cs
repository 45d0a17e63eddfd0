/*
 * Holds a script text with a status, a NextTime, a nullable ExecTime that stays null until set,
 * and the ExecSt and ExecDesc result fields.
 */
using System;

namespace PacketParser.Entities
{
    public interface IScript : IHasGuid
    {
        DateTime DateM { get; set; }        
        string Description { get; set; }
        string ExecDesc { get; set; }
        int ExecSt { get; set; }
        DateTime? ExecTime { get; set; }
        DateTime NextTime { get; set; }
        string Script { get; set; }
        bool Status { get; set; }
    }
}
