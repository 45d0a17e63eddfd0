/*
 * Carries one recorded error as plain settable properties: where it happened (class, method,
 * place, stack traces), what it was (type, message, fatal flag), and which device, user, address
 * and version reported it. It meets the PacketParser error-handler and Guid contracts but has no
 * behavior of its own. Unlike the cached entities beside it, it declares no SQLite attributes, so
 * no key or index is marked here.
 */
using PacketParser.Entities;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using EntityCache.Entities;
using System;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using EntityCache;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using System;

namespace EntityCache.Entities
{
    public class Error : PacketParser.Entities.IErrorHandler, PacketParser.Entities.IHasGuid
    {
        public string AndroidIme { get; set; }
        public string ClassName { get; set; }
        public string CpuSerial { get; set; }
        /// <summary>
        /// Date holds the moment as a DateTime while Time keeps a separate string; nothing in this
        /// class keeps the two in step.
        /// </summary>
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public string ExceptionError { get; set; }
        public string ExceptionMessage { get; set; }
        public PlaceError ExceptionPlace { get; set; }
        public string ExceptionType { get; set; }
        public bool Fatal { get; set; }
        public string FuncName { get; set; }
        public int GroupingID { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string HardSerial { get; set; }
        public long LKSerial { get; set; }
        public int RefrencedID { get; set; }
        public string ScreenShot { get; set; }
        public ENSource Source { get; set; }
        public string StackTrace { get; set; }
        public string FlowStackTrace { get; set; }
        public string Time { get; set; }
        public short UserAccId { get; set; }
        public string Version { get; set; }
        public string Ip { get; set; }
        public string Path { get; set; }
        public string LoggerVersion { get; set; }
        public Error() { }
    }
}
