/*
 * Fetches department records from a remote web API. GetAllAsync posts an empty
 * WebDepartmentCompact and the caller's credentials to the GetAll endpoint and returns the paged
 * response. GetDeparmentAsync posts a department id to the Get endpoint and wraps the reply in a
 * ReturnedSaveFuncInfoWithValue, turning a non-OK status into an error entry. Each method is timed
 * by a PerfMonitor that is disposed on exit. The private API helpers log exceptions and return
 * null rather than throwing.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Department;
using PacketParser.EventArgs.WebApi;
using System;
using System.Threading.Tasks;

namespace PacketParser.Entities.Department
{
    public  class WebDepartmentCompact:Serializable<WebDepartmentCompact>,IDepartmentCompact
    {
        /// <summary>
        /// Shared base address for both calls; each helper appends its own action, giving
        /// ".../WebDepartmentCompact/GetAll" or ".../WebDepartmentCompact/Get".
        /// </summary>
        private const string apiUrl = "https://api.example:8040/Department/WebDepartmentCompact";
        public short Id { get; set; }
        public string Name { get; set; }
        public Guid TafsilGuid { get; set; }
        public string User { get; set; }
        public DateTime DateExpire { get; set; }
        public string URL { get; set; }
        public string StrType { get; set; }
        public short AndroidCount { get; set; }
        public short BajeCount { get; set; }
        public short PrintCount { get; set; }
        public bool HaveBKWebService { get; set; }
        public string SefareshgirLevel { get; set; }
        public string Description { get; set; }
        public string Password { get; set; }
        public bool GPS { get; set; }
        public Guid Guid { get; set; }
        public DateTime Date { get; set; }
        public string Mail { get; set; }
        public string Tel { get; set; }

        public static async Task<WebResponse<WebPageContainer<WebDepartmentCompact>>> GetAllAsync(string userName, string password)
        {
            // The using declaration disposes the monitor when the method returns, on the exception
            // path as well.
            using var monitor = new PerfMonitor(nameof(GetAllAsync));
            try
            {
                
                // The payload is a new WebDepartmentCompact with all properties at their defaults,
                // and the request is tagged ENSource.Windows.
                return await WebDepartmentCompactApi(new WebApiBaseEventArgs<WebDepartmentCompact>(new WebDepartmentCompact(), userName, password, ENSource.Windows, 10, 500, 1));

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Callers must check for null: a failure here or inside the helper both surface as
                // a null response.
                return null;

            }


        }
        private static async Task<WebResponse<WebPageContainer<WebDepartmentCompact>>> WebDepartmentCompactApi(WebApiBaseEventArgs<WebDepartmentCompact> webcompact)
        {
            using var monitor = new PerfMonitor(nameof(WebDepartmentCompactApi));
            try
            {
                var apiName = apiUrl + $"/GetAll";
                // The first type argument is the expected response data and the second is the
                // request body type.
                return await Utilities.PostToApi<WebPageContainer<WebDepartmentCompact>, WebApiBaseEventArgs<WebDepartmentCompact>>(webcompact, apiName);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;

            }
        } 

        #region WebDepartment
        public static async Task<ReturnedSaveFuncInfoWithValue<WebDepartment>> GetDeparmentAsync(string userName, string password,short id)
        {
            using var monitor = new PerfMonitor(nameof(GetDeparmentAsync));

            var retFunc = new ReturnedSaveFuncInfoWithValue<WebDepartment>();
            try
            {
                // The id travels as the payload of the event args, and this request is tagged
                // ENSource.Android.
                var getDep = await GetDeparmentApiAsync(new WebApiBaseEventArgs<short>(id, userName, password, ENSource.Android, 0, 100, 1));
                if (getDep.ResponseStatus == ResponseStatus.OK)
                {
                    retFunc.value = getDep.Data;
                }
                else
                {
                    retFunc.AddError(getDep.Describtion);
                }
            }
            catch (Exception ex)
            {
                retFunc.AddError(ex.Message);
                // This branch is also reached when the helper returns null, because reading
                // ResponseStatus on null throws.
                return null;
            }
            return retFunc;
        }
        private static async Task<WebResponse<WebDepartment>> GetDeparmentApiAsync(WebApiBaseEventArgs<short> webcompact)
        {
            using var monitor = new PerfMonitor(nameof(GetDeparmentApiAsync));
            try
            {
                var apiName = apiUrl + $"/Get";
                return await Utilities.PostToApi<WebDepartment, WebApiBaseEventArgs<short>>(webcompact, apiName);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;

            }
        }
        #endregion WebDepartment
    }
}
