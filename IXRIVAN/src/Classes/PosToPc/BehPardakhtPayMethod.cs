using System;
using Android.App;
using Android.Content;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.PosToPc;

namespace IXRIVAN.Classes.PosToPc
{
    /// <summary>
    /// Card payment on the Beh Pardakht terminal: the amount goes to the terminal's payment app,
    /// whose reply comes back to the activity's OnActivityResult and is read here.
    /// </summary>
    public static class BehPardakhtPayMethod
    {
        const string PayAction = "com.behpardakht.pos.PAYMENT";

        public static void SendRequest(Activity activity, int requestCode, string price)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var intent = new Intent(PayAction);
                    intent.PutExtra("Amount", price);
                    activity.StartActivityForResult(intent, requestCode);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Reads the terminal's reply; a reply for another request or without data is an error.
        /// </summary>
        public static ReturnedSaveFuncInfoWithValue<PosToPcResponseData> ProccesResponse(Activity activity, Intent data, int requestCode)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<PosToPcResponseData>();
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    if (data == null)
                    {
                        ret.AddError("پاسخی از پایانه دریافت نشد");
                        return ret;
                    }
                    ret.value = new PosToPcResponseData
                    {
                        TerminalID = data.GetStringExtra("TerminalID"),
                        MaskedCardNumber = data.GetStringExtra("MaskedCardNumber"),
                        RefrenceId = data.GetStringExtra("RefrenceId"),
                        RetrievalReferencedNumber = data.GetStringExtra("RetrievalReferencedNumber"),
                    };
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
            }
            return ret;
        }
    }
}
