/*
 * Holds one sync log entry: a time, an Ip string, a SyncInformation snapshot, a status and a
 * connected flag. D, SI, SC and IC read and write those same properties under short names.
 */
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    /// <summary>
    /// کلاس همگام ساز سمت کاربر
    /// </summary>
    public class SyncLog
    {
        /// <summary>
        /// زمان
        /// </summary>
        public DateTime Date { get; set; }
        public string Ip { get; set; } = "";
        public SyncInformation SyncInfo { get; set; }
        public SyncStatus SyncStatus { get; set; }
        public bool IsConected { get; set; }
        public DateTime D { get => Date; set { Date = value; } }
        public SyncInformation SI { get => SyncInfo; set { SyncInfo = value; } }
        /// <summary>
        /// DefaultValue only annotates the member for serializers; it does not set the status
        /// itself.
        /// </summary>
        [DefaultValue(SyncStatus.NotConfigured)]
        public SyncStatus SC { get => SyncStatus; set { SyncStatus = value; } }
        public bool IC { get => IsConected; set { IsConected = value; } }
    }
}
