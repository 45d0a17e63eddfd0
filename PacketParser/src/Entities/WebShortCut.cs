/*
 * Describes a configured shortcut entry: FormName and Name, an int ShortCutKey, Func text, colours
 * and an image source kept as strings, Enable and Visable flags, and a short SubItems count, tied
 * to a CashierGuid.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    public class WebShortCut : IShortCut, IHasGuid
    {
        #region Implementation of IEntity

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string FormName { get; set; }
        public string Name { get; set; }
        public int ShortCutKey { get; set; }
        public string Func { get; set; }
        public Guid CashierGuid { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// BackColor and ForeColor are free text, so whatever reads them decides the accepted
        /// format.
        /// </summary>
        public string BackColor { get; set; }
        public string ForeColor { get; set; }
        public string ImageSrc { get; set; }
        public bool Enable { get; set; }
        public bool Visable { get; set; }
        public short SubItems { get; set; }

        #endregion
    }
}
