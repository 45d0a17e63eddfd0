using System;
using System.Collections.Generic;
using System.Linq;
using EntityCache.Business;
using Nito.AsyncEx;
using PacketParser.Entities;

namespace IXRIVAN.DAL
{
    /// <summary>
    /// The saved description texts the user picks from (all of them, or those of one section).
    /// </summary>
    static class Desc
    {
        public static List<string> GetAll()
        {
            using var perfMonitor = new PerfMonitor();
            try
            {
                return AsyncContext.Run(() => DescBusiness.GetAllAsync())?.Select(x => x.Description).ToList();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        public static List<string> GetAll(DescSection section)
        {
            using var perfMonitor = new PerfMonitor();
            try
            {
                return AsyncContext.Run(() => DescBusiness.GetAllAsync(section))?.Select(x => x.Description).ToList();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
    }
}
