/*
 * A plain data holder with public properties only, grouping a source, device serials, credentials,
 * version details and a list of monitors; it does no work itself.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PacketParser.Entities
{
    public class PerfMonitorStandard
    {
        public Guid DbGuid
        {
            get;
            set;
        } = Guid.Empty;
        public ENSource Source
        {
            get;
            set;
        }
        public long AndroidIme
        {
            get;
            set;
        }
		/// <summary>
		/// Both serials default to empty strings, while Username, Password and VersionName stay
		/// null until they are set.
		/// </summary>
		public string          CpuSerial      { get; set; }    = "";
		public string          HardSerial      { get; set; }    = "";

		public long LkSerial
        {
            get;
            set;
        }

        public string Username
        {
            get;
            set;
        }
        public string Password
        {
            get;
            set;
        }
        public int Version
        {
            get;
            set;
        }
		public string VersionName {
			get;
			set;
		}
        /// <summary>
        /// Null until assigned, since no list is created here.
        /// </summary>
        public List<WebPerfMonitor> Monitors
        {
            get;
            set;
        }
    }
}
