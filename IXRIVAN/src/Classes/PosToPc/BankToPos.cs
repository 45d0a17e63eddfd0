using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Newtonsoft.Json;
using PacketParser.Entities;
using Application = IXRIVAN.Info.Application;

namespace IXRIVAN.Classes.PosToPc
{
    /// <summary>
    /// Which card terminal (payment gateway) a bank account is linked to. The links are kept as
    /// JSON in the app preferences under "BankToPos".
    /// </summary>
    public class BankToPos
    {
        const string PrefKey = "BankToPos";

        public Guid BankGuid { get; set; }
        public PaymentGetway Getway { get; set; }

        /// <summary>
        /// The icon a linked bank shows in the account list.
        /// </summary>
        public int ResourceImage()
        {
            return Resource.Drawable.bankblue;
        }

        public static BankToPos Get(Guid bankGuid)
        {
            return GetAll().FirstOrDefault(x => x.BankGuid == bankGuid);
        }

        /// <summary>
        /// Links the bank to the gateway; Delete removes the bank's link. Returns the link, or null
        /// when it was removed.
        /// </summary>
        public static BankToPos Set(Guid bankGuid, PaymentGetway getway)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var all = GetAll().Where(x => x.BankGuid != bankGuid).ToList();
                    BankToPos item = null;
                    if (getway != PaymentGetway.Delete)
                    {
                        item = new BankToPos { BankGuid = bankGuid, Getway = getway };
                        all.Add(item);
                    }
                    var editor = Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).Edit();
                    editor.PutString(PrefKey, JsonConvert.SerializeObject(all));
                    editor.Apply();
                    return item;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        private static List<BankToPos> GetAll()
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var json = Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).GetString(PrefKey, "");
                    return string.IsNullOrEmpty(json) ? new List<BankToPos>() : JsonConvert.DeserializeObject<List<BankToPos>>(json);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new List<BankToPos>();
                }
            }
        }
    }
}
