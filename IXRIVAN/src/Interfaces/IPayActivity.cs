/*
 * Payment contract: SendPayRequest passes bank data, a request code and a price as text.
 * ProccesPayResponse takes the returned Intent with its request code, and OnDataProccesed carries
 * a PosToPcResponseData.
 */
using Android.Content;
using IXRIVAN.Classes.PosToPc;
using PacketParser.PosToPc;
using System;

namespace IXRIVAN.Interfaces
{
    public interface IPayActivity
    {
        void SendPayRequest(BankToPos bankToPos, int requestCode, string price);
        event Action<object, PosToPcResponseData> OnDataProccesed;
        int PayRequestCode { get; set; }
        void ProccesPayResponse(Intent data, int requestCode);
    }
}
