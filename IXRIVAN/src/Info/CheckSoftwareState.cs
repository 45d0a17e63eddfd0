/*
 * Reads the device brand, model and Android ID through Information into private static fields and
 * returns true once all three reads have returned. An exception is logged and gives false.
 */
using System;
using PacketParser.Entities;

namespace IXRIVAN.Info
{
    class CheckSoftwareState
    {
        static string _Brand = "";
        static string _Model = "";
        static string _UDID = "";

        public static bool Check()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {

                Information r = new Information();

                _Brand = r.Brand();
                _Model = r.Model();
                _UDID = r.UDID();

                return true;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }
    }
}
