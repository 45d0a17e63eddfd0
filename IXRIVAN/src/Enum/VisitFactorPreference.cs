/*
 * Chooses Factor (1) or Pishfactor (2), so an unset value of 0 matches neither member.
 */
using System;
using System.Xml.Serialization;

namespace IXRIVAN.Enum
{
    public enum VisitFactorPreference
    {
        Factor = 1,
        Pishfactor = 2,
    }
}
