/*
 * Error summary entry with an int HashAll, source, version, class and function names, exception
 * details, first log time and a Count.
 */
using System;

namespace PacketParser.Entities
{
    public interface IErrorLogSum
    {
        int HashAll { get; set; }
        ENSource Source { get; set; }
        string Version { get; set; }
        string ClassName { get; set; }
        string FuncName { get; set; }

        /// <summary>
        /// Status is a short rather than an enum, so this contract does not fix which values are
        /// allowed.
        /// </summary>
        short Status { get; set; }
        string ExceptionType { get; set; }
        string ExceptionMessage { get; set; }
        DateTime FirstLogTime { get; set; }
        int Count { get; set; }
    }
}
