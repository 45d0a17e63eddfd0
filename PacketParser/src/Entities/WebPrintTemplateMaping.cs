/*
 * Maps a user's print type and format to a template by TemplateId and name, with a delay and
 * connection settings.
 */
using System;

namespace PacketParser.Entities
{
    public class WebPrintTemplateMaping : Serializable<WebPrintTemplateMaping>
    {
        private Guid _guid = Guid.Empty;
        /// <summary>
        /// Generates a Guid on the first read while the field is empty, so this property never
        /// reads as Guid.Empty.
        /// </summary>
        public Guid Guid { get { if (_guid == Guid.Empty) _guid = Guid.NewGuid(); return _guid; } set { _guid = value; } }
        public string Name { get; set; }
        public PrintType PrintType { get; set; }
        public PrintFormat PrintFormat { get; set; }
        public int UserId { get; set; }
        public Guid TemplateId { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// Display texts are computed from the enums on each read. Their empty setters discard any
        /// assigned value, so PrintType and PrintFormat remain the only source.
        /// </summary>
        public string PPrintType { get { return PacketParser.Utilities.GetDisplay(PrintType); } set { } }
        public string PPrintFormat { get { return PacketParser.Utilities.GetDisplay(PrintFormat); } set { } }        
        public int Delay { get; set; }
        public ConnectoinType ConnectoinType { get; set; }
        public string ConnectionValue { get; set; }
        /// <summary>
        /// Returns the same text as PPrintType.
        /// </summary>
        public string PersianPrintType { get { return PacketParser.Utilities.GetDisplay(PrintType); } set { } }
    }
}
