/*
 * Holds an attendance terminal's record along with static calls that read and write such records
 * through a fixed HTTP attendance service. Each remote method builds a URL from its arguments and
 * sends it through GetFromApi or PostToApi. If anything throws, it logs the exception and returns
 * null, so callers must handle a null response as well as one that carries errors.
 * DetectDeviceType and CheckValidtion are local checks that need no service. Dispose marks the
 * object before passing on to the base class.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Attendance;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities.Attendance
{
    public class WebAttendanceDeviceInfo : Serializable<WebAttendanceDeviceInfo>, IAttendanceDeviceInfo, IHasGuid
    {
        public virtual short? DepId { get; set; }
        public string Name { get; set; }
        public long SerialId { get; set; }
        public int TerminalId { get; set; }

        public EnTerminalType TerminalType { get; set; }
        /// <summary>
        /// Computed from TerminalType and left out of JSON and XML, so it is never sent to or read
        /// from the service.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public string TerminalTypeString => this.TerminalType.GetDisplay();

        public int PortNumber { get; set; }
        public string Description { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }



        /// <summary>
        /// Matching is exact and case-sensitive: "S300" gives S300, while "s300", null or "S400"
        /// are logged and give Non. A switch on a null string falls to default rather than
        /// throwing.
        /// </summary>
        public static EnTerminalType DetectDeviceType(string devicTypeString)
        {
            try
            {
                switch (devicTypeString)
                {
                    case "S200":
                        return EnTerminalType.S200;
                    case "S300":
                        return EnTerminalType.S300;
                    default:
                        WebErrorLog.ErrorLogInstance.StartLog("Device Not Found On List", "");
                        return EnTerminalType.Non;
                }
               
            }
            catch (Exception e)
            {

                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }
            return EnTerminalType.Non;
        }

        /// <summary>
        /// Collects every failed check as a warning instead of stopping at the first, so one call
        /// can report all three problems. The port rule warns only when the parsed value is nonzero
        /// and below 100: "80" warns, "8040" passes and "0" is skipped.
        /// </summary>
        public static ReturnedSaveFuncInfo CheckValidtion(string serialNumber, long terminalId, string portNumber)
        {
            var returnedObjectInfo = new ReturnedSaveFuncInfo();
            try
            {
                if (serialNumber.ParseToLong() <= 0)
                {
                    returnedObjectInfo.AddReturnedValue(ReturnedState.Warning,
                        $"شماره دستگاه {serialNumber} معتبر نمیباشد.");
                }
                if (portNumber.ParseToInt() != default(int) && portNumber.ParseToInt() <100)
                {
                    returnedObjectInfo.AddReturnedValue(ReturnedState.Warning,
                        $"پورت دستگاه {serialNumber} معتبر نمیباشد.");
                }
                if (terminalId <= 0)
                {
                    returnedObjectInfo.AddReturnedValue(ReturnedState.Warning,
                        $"پورت دستگاه {serialNumber} معتبر نمیباشد.");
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
        /// Requests every device of one department; depId 3 gives the path GetListOfDevice/3.
        /// </summary>
        public static async Task<WebResponse<WebPageContainer<WebAttendanceDeviceInfo>>> LoadDataAsync(short depId)
        {
            try
            {
                return await ("http://www.attendance-service.example:8040/AttendanceDeviceInfo/GetListOfDevice/" + depId.ToString())
                    .GetFromApi<WebPageContainer<WebAttendanceDeviceInfo>>();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }

            return null;
        }

        /// <summary>
        /// Looks up devices by serial number, returned in the same page container as the list
        /// calls.
        /// </summary>
        public static async Task<WebResponse<WebPageContainer<WebAttendanceDeviceInfo>>> GetDataAsync(long seriaLNumber)
        {
            try
            {
                
                return await ("http://www.attendance-service.example:8040/AttendanceDeviceInfo/GetDeviceBySerial/" + seriaLNumber
                    .ToString())
                     .GetFromApi<WebPageContainer<WebAttendanceDeviceInfo>>();
            }
            catch (Exception e)
            {

                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }

            return null;

        }

        /// <summary>
        /// Adds paging to the same endpoint; the segments go department, page count, then page
        /// index, for example 3/20/1.
        /// </summary>
        public static async Task<WebResponse<WebPageContainer<WebAttendanceDeviceInfo>>> LoadDataAsync(short depId, short pageCount, short pageIndex)
        {
            try
            {
                return await ("http://www.attendance-service.example:8040/AttendanceDeviceInfo/GetListOfDevice/" + depId.ToString() + "/"
                    + pageCount.ToString() + "/" + pageIndex.ToString())
                    .GetFromApi<WebPageContainer<WebAttendanceDeviceInfo>>();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }

            return null;
        }

        /// <summary>
        /// The reply is read as a response wrapping another response, and the inner Data is what
        /// this returns. If PostToApi yields null, the Data access throws, which is logged, and
        /// null is returned.
        /// </summary>
        public static async Task<WebResponse<WebPageContainer<WebAttendanceDeviceInfo>>> Save_Device(WebAttendanceDeviceInfo item)
        {
            try
            {
                string url = "http://www.attendance-service.example:8040/AttendanceDeviceInfo/SaveDeviceInfoAsync/";
               
                var data =
                   await item.PostToApi<WebResponse<WebPageContainer<WebAttendanceDeviceInfo>>,
                        WebAttendanceDeviceInfo>(url);

                return data.Data;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }

            return null;
        }

        /// <summary>
        /// Sends only the device Guid to the SetDepartmentId endpoint, with no department segment,
        /// and returns the reply unchanged.
        /// </summary>
        public static async Task<WebResponse<WebPageContainer<WebAttendanceDeviceInfo>>> Del_Department_Id(Guid deviceGuid)
        {
            try
            {
                var resualt = await ("http://www.attendance-service.example:8040/AttendanceDeviceInfo/SetDepartmentId/" + deviceGuid
                                  .ToString())
                              .GetFromApi<WebPageContainer<WebAttendanceDeviceInfo>>();

                var data = resualt?.Data?.Items?.Select(p => p.Item);
                return resualt;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }

            return null;
        }

        /// <summary>
        /// The Guid is joined in its default hyphenated text form, followed by the department id,
        /// for example .../{guid}/3.
        /// </summary>
        public static async Task<WebResponse<WebPageContainer<WebAttendanceDeviceInfo>>> SetDepartmentId(Guid deviceGuid,short depId)
        {
            try
            {
                return await ("http://www.attendance-service.example:8040/AttendanceDeviceInfo/SetDepartmentId/" + deviceGuid
                    + "/" + depId.ToString())
                     .GetFromApi<WebPageContainer<WebAttendanceDeviceInfo>>();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }

            return null;
        }

        /// <summary>
        /// Requests the device list with no department segment in the path.
        /// </summary>
        public static async Task<WebResponse<WebPageContainer<WebAttendanceDeviceInfo>>> LoadALLDataAsync()
        {
            try
            {
                return await "http://www.attendance-service.example:8040/AttendanceDeviceInfo/GetListOfDevice".GetFromApi<WebPageContainer<WebAttendanceDeviceInfo>>();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }

            return null;
        }





        #region IDisposable Support
        /// <summary>
        /// Excluded from serialization so disposal state stays local to this instance.
        /// </summary>
        [XmlIgnore][JsonIgnore]  public bool IsDisposed { get; private set; }= default(bool);
        public override void Dispose()
        {
            try
            {
                if (this.IsDisposed)
                    return;

                // Set before base.Dispose so that a second call returns early even if the base
                // call throws.
                this.IsDisposed = true;
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }
        }
        #endregion


    }


}
