/*
 * Describes an update item by source and version, and posts a list of them to a remote API to
 * learn which files are required. Failures come back as a response object rather than as an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class InternetUpdate : IInternetUpdate
    {
        private string version;
        public InternetUpdate()
        {
            
        }
        public FileManagement_Parts Source { get; set; }
        /// <summary>
        /// The getter turns an unset or null version into an empty string, so readers never see
        /// null.
        /// </summary>
        public string Version {set => version = value; get => version ?? "";}

        private static string url = "http://updates.example/Department/File/";
        public static async Task<WebResponse<List<WebFileInfo>>> GetFromApi(List<InternetUpdate> updates)
        {
            try
            {
                var resp = await Utilities.PostToApi<List<WebFileInfo>, List<InternetUpdate>>(updates, $"{url}GetRequireFiles");
                return resp;                
            }
            catch(Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                // Callers check ResponseStatus for Exception rather than catching; the message
                // goes in Describtion and Data is null.
                return new WebResponse<List<WebFileInfo>>() { Describtion = exp.Message, ResponseStatus = ResponseStatus.Exception, Data = null };
            }
        }
    }
}
