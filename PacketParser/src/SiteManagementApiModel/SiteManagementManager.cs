/*
 * Declares plain request and reply shapes with no logic of their own. There is a date-bounded
 * packet summary query keyed by department and hash, listing filters that carry a Top value with
 * type or active-only options, a customer temp-save payload, a file upload payload, a
 * result-plus-messages reply and a script execution record.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities;
using Newtonsoft.Json;

using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace PacketParser.SiteManagementApiModel
{
    public class WebLogPacketSumModel
    {
        public short DepId { get; set; }
        public int HashId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
    public class ContactUsGetAllModel
    {
        public short Top { get; set; }
        /// <summary>
        /// This list has no initializer, so it stays null unless the caller sets it.
        /// </summary>
        public List<TypeContact> Types { get; set; }
    }
    public class CustomerTempSaveModel
    {
        public short DepId { get; set; }
        public Guid Token { get; set; }
        public WebCus Customer { get; set; }
        public ENSource ENSource { get; set; }
    }
    public class FileCreateApiModel
    {
        public FileManagement_Parts Part { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Holds the whole file content in memory, so each instance costs the full file size.
        /// </summary>
        public byte[] FileBytes { get; set; }
        public string SubDirectory { get; set; }
        public Guid FileGuid { get; set; }
    }
    public class HyperLinkGetAllModel
    {
        public short Top { get; set; }
        public bool JustActive { get; set; }
    }
    public class JsonResponse
    {
        public bool Result { get; set; }
        /// <summary>
        /// Starts as an empty list, so a freshly built reply can collect messages without a null
        /// check.
        /// </summary>
        public List<string> Message { get; set; } = new List<string>();
    }
    public class NewsGetAllModel
    {
        public short Top { get; set; }
        public List<NewsType> Types { get; set; }
    }
    public class ScriptExecuteModel
    {
        public int ID { get; set; }
        public string ExeDesc { get; set; }
        public int ExeST { get; set; }
    }
}
