/*
 * Holds one attendance event for a person from a device, including door, verify mode, job code and
 * photo, and checks a transaction number before use.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Attendance;
using System;
using System.Xml.Serialization;

namespace PacketParser.Entities.Attendance
{
    public class WebAttendanceLogOnPerson : Serializable<WebAttendanceLogOnPerson>,IAttendanceLogOnPerson, IHasGuid
    {
        

        public Guid DeviceGuid { get; set; }
        public int PartitionId { get; set; }
        public int TransactionId { get; set; }
        public DateTime LogTime { get; set; }
        public long UserId { get; set; }
        public int DoorId { get; set; }
        public string AttendanceStatus { get; set; }
        public string VerifyMode { get; set; }
        public int JobCode { get; set; }
        public string AntiPassv { get; set; }
        /// <summary>
        /// Stored as raw bytes; nothing in this class checks their size or format.
        /// </summary>
        public byte[] Photo { get; set; }
        public string IpAddress { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        /// <summary>
        /// The parameter is also named TransactionId and hides the property, so every use inside
        /// this method reads the argument. Passing 0 warns even when the property holds 12, and
        /// exceptions are logged and added to the returned result.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidtion(long TransactionId)
        {
            var returnedObjectInfo = new ReturnedSaveFuncInfo();
            try
            {
                if (TransactionId <= 0)
                {
                    returnedObjectInfo.AddReturnedValue(ReturnedState.Warning,
                        $"شماره تراکنش دستگاه {TransactionId} معتبر نمیباشد.");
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
        /// Skips the base disposal once IsDisposed is true, and logs rather than rethrows any
        /// failure.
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
