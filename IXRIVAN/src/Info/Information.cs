/*
 * Thin accessors for device details and the saved sell type, each wrapped in a PerfMonitor. None
 * of them throws: on failure the device strings return an empty string and the sell type returns
 * EnPriceType.None.
 */
using System;
using Android.OS;
using EntityCache.Business;

namespace IXRIVAN.Info
{
    public class Information
    {
        public string Brand()
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();
            try
            {

                return Build.Brand;

            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }
        public string Model()
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {

                return Build.Model;

            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        public string UDID()
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                try
                {

                    // The Android ID is read from secure settings through the global application
                    // context, so it does not depend on any activity.
                    return Android.Provider.Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);

                }
                catch (Exception ex)
                {
                    // Errors while reading the ID are not logged; the caller gets "err " followed
                    // by the message in place of the ID.
                    return "err " + ex.Message;
                }
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        /// <summary>
        /// Static, unlike the device accessors, so it needs no Information instance.
        /// </summary>
        public static PacketParser.Entities.EnPriceType GetSellType()
        {
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {

                return LocalSettingBusiness.Settings.SellType;

            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                return PacketParser.Entities.EnPriceType.None;
            }
        }
    }
}
