/*
 * Holds one alarm event logged by an attendance device, keyed by its own Guid and the device's
 * Guid, and checks a transaction number before use.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Attendance;
using System;
using System.Xml.Serialization;

namespace PacketParser.Entities.Attendance
{
    public class WebAttendanceLogOnAlarm : Serializable<WebAttendanceLogOnAlarm>, IAttendanceLogOnAlarm, IHasGuid
    {
        public Guid DeviceGuid { get; set; }
        public int PartitionId { get; set; }
        public int TransactionId { get; set; }
        public DateTime LogTime { get; set; }
        public long UserId { get; set; }
        public int DoorId { get; set; }
        public string AlarmType { get; set; }
        public string IpAddress { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }



        /// <summary>
        /// Only the transactionId argument is tested: a value of 0 or below adds a warning naming
        /// it. Exceptions are logged and added to the same result, which is returned in every case.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidtion(long transactionId)
        {
            var returnedObjectInfo = new ReturnedSaveFuncInfo();
            try
            {
                if (transactionId <= 0)
                {
                    returnedObjectInfo.AddReturnedValue(ReturnedState.Warning,
                        $"شماره تراکنش دستگاه {transactionId} معتبر نمیباشد.");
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
        /// <summary>
        /// IsDisposed comes from the base class here; when it is true the base disposal is skipped,
        /// and any exception is logged rather than rethrown.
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
    }



}
