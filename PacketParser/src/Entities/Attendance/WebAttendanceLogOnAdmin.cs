/*
 * Holds one logged administrator action from an attendance device and checks a transaction number
 * before use.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;
using PacketParser.BusinessLayer;

namespace PacketParser.Entities.Attendance
{
    public class WebAttendanceLogOnAdmin : Serializable<WebAttendanceLogOnAdmin>
    {
        public int PartitionId { get; set; }
        public short? DepId { get; set; }
        public int TransactionId { get; set; }
        public DateTime LogTime { get; set; }
        public long AdminId { get; set; }
        public long UserId { get; set; }
        public string Action { get; set; }
        public int Result { get; set; }
        public string IpAddress { get; set; }
        public Guid DeviceGuid { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }


        /// <summary>
        /// Checks the transactionId argument, not this object's TransactionId property: 0 or -1
        /// adds a warning, while 7 passes. The result object is returned either way, and any
        /// exception is added to it and logged.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidtion(long transactionId)
        {
            var returnedObjectInfo = new ReturnedSaveFuncInfo();
            try
            {
                if (transactionId <= 0)
                {
                    returnedObjectInfo.AddReturnedValue(ReturnedState.Warning,
                        $"شماره تراکنش {transactionId} معتبر نمیباشد.");
                }
                if (returnedObjectInfo.HasError)
                    return returnedObjectInfo;
            }
            catch (Exception e)
            {
                returnedObjectInfo.AddReturnedValue(e);
                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }
            return returnedObjectInfo;
        }

        #region IDisposable Support
        /// <summary>
        /// Kept out of JSON and XML so disposal state is not serialized with the log entry.
        /// </summary>
        [XmlIgnore][JsonIgnore]public bool IsDisposed { get; private set; } = default(bool);

        /// <summary>
        /// Any exception from the base disposal is logged and not rethrown to the caller.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (this.IsDisposed)
                    return;
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }
        }
        #endregion IDisposable Support

    }

    

    
}
