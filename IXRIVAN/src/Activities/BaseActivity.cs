/*
 * Sends a payment request through BehPardakhtPayMethod and turns the returned intent into a
 * PosToPcResponseData that is raised on OnDataProccesed. SendPayRequest must run first, because it
 * stores the request code that ProccesPayResponse hands back to the parser.
 */
using System;
using Android.Content;
using AndroidX.AppCompat.App;
using IXRIVAN.Classes.PosToPc;
using IXRIVAN.Interfaces;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.PosToPc;


namespace IXRIVAN.Activities
{
    public class BaseActivity: AppCompatActivity, IPayActivity
    {
        public int PayRequestCode { get; set; }
        public event Action<object, PosToPcResponseData> OnDataProccesed;
        public void ProccesPayResponse(Intent data, int requestCode)
        {
            using (var perfLogger = new PerfMonitor())
            {
                try
                {
                    ReturnedSaveFuncInfoWithValue<PosToPcResponseData> returned =
                        BehPardakhtPayMethod.ProccesResponse(this, data, PayRequestCode);
                    // A response flagged HasError raises no event, so subscribers only hear about
                    // successful parses.
                    if (!returned.HasError)
                    {
                        OnDataProccesed?.Invoke(this, returned.value);
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        
        public void SendPayRequest(BankToPos bankToPos, int requestCode, String price)
        {
            PayRequestCode = requestCode;
            BehPardakhtPayMethod.SendRequest(this, PayRequestCode, price);
        }
    }
}
