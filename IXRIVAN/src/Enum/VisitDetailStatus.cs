/*
 * Visit detail outcomes whose XML names equal their member names, so a renamed member keeps its
 * serialized text only if its XmlEnum text stays the same.
 */
using System;
using System.Xml.Serialization;

namespace IXRIVAN.Enum
{
    public enum VisitDetailStatus
    {
        [XmlEnum("Unknown")]
        Unknown,

        [XmlEnum("Future")]
        Future,

        [XmlEnum("Ordered")]
        Ordered,

        [XmlEnum("ReturnAgain")]
        ReturnAgain,

        [XmlEnum("CustomerMoved")]
        CustomerMoved,

        [XmlEnum("CustomerClosed")]
        CustomerClosed,

        [XmlEnum("InventoryFull")]
        InventoryFull,

        /// <summary>
        /// Other is fixed at 30, while Unknown to InventoryFull run 0 to 6, so adding members after
        /// InventoryFull won't shift Other.
        /// </summary>
        [XmlEnum("Other")]
        Other = 30
    }
}
