using System;
using PacketParser.Entities;

namespace PacketParser.EventArgs
{
    public class CustomerTempResponseEventArgs : BaseEventArgs
    {
        public CustomerSaveResponse CustomerSaveResponse { get; set; }
        public Guid RequestedCustomerGuid { get; set; }
    }

    public class CustomerTempSaveRequestEventArgs : BaseEventArgs
    {
        public string ClientIp { get; set; }
        public WebCus TempCustomer { get; set; }
    }

    public class CustomerCommitRequestEventArgs : BaseEventArgs
    {
        public Guid Guid { get; set; }
        public string SmsCode { get; set; }
    }

    public class CustomerPasswordRecoveryRequestEventArgs : BaseEventArgs
    {
        public string MobileNumber { get; set; }
        public string UserName { get; set; }
    }

    public class CustomerPasswordRecoveryResponseEventArgs : BaseEventArgs
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }

    public class CustomerAddressSaveRequestEventArgs : BaseEventArgs
    {
        public WebCustomerAddress CustomerAddress { get; set; }
    }

    public class CustomerAddressSaveResponseEventArgs : BaseEventArgs
    {
        public bool Success { get; set; }
    }
}
