/*
 * Looks up the current user's Android print styles for the Pardakht print type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PacketParser.Entities;

namespace IXRIVAN.DAL
{
    public static class ReceptionExtensions
    {
        static List<AndroidPrintStyle> PrintStyle()
        {
            using var p = new PacketParser.Entities.PerfMonitor("PrintStyle");
            try
            {
                // Returns null when AndroidPrintStyles is null; styles with a null or empty Html
                // are dropped.
                return EntityCache.Business.UserInformationBusiness.Get().AndroidPrintStyles?.Where(p => (p.PrintType == PrintType.Pardakht) && (!string.IsNullOrEmpty(p.Html))).ToList();
            }
            catch (Exception exc) { WebErrorLog.ErrorLogInstance.StartLog(exc); return null; }
        }
    }
}
