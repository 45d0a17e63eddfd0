/*
 * Holds a named HTML template for a print type and format.
 */
using System;

namespace PacketParser.Entities
{
    public class WebPrintTemplate : Serializable<WebPrintTemplate>
    {
        private Guid _guid = Guid.Empty;
        /// <summary>
        /// Assigns a new Guid on a read that finds the field empty, so setting Guid.Empty is
        /// replaced on the next read.
        /// </summary>
        public Guid Guid { get { if (_guid == Guid.Empty) _guid = Guid.NewGuid(); return _guid; } set { _guid = value; } }
        public string Name { get; set; }
        public string Html { get; set; }
        public PrintType PrintType { get; set; }
        public PrintFormat PrintFormat { get; set; }
    }
}
