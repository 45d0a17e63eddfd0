/*
 * Tour states serialized to XML under their own names, with values 0 to 3 and AdminClosed set
 * apart at 15.
 */
using System;
using System.Xml.Serialization;

namespace IXRIVAN.Enum
{
    public enum VisitTourStatus
    {
        [XmlEnum("Unknown")]
        Unknown,

        [XmlEnum("FutureVisit")]
        FutureVisit,

        [XmlEnum("VisitorStarted")]
        VisitorStarted,

        [XmlEnum("VisitorFinished")]
        VisitorFinished,

        [XmlEnum("AdminClosed")]
        AdminClosed = 15
    }
}
