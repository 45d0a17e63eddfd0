/*
 * Holds one log entry and serializes it through the Serializable base. Each Log-prefixed property
 * reads and writes the same value as its plain counterpart, so both names share one backing value.
 * Guid starts as a fresh value for each new entry.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    [Serializable()]
    public class WebLog : Serializable<WebLog>, ILog, IHasGuid
    {
        private const int ChunckSizeKb = 100;

        /// <summary>
        /// کد یکتای سارسری
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public Guid LogGuid { get => Guid; set => Guid = value; }

        public DateTime Modified { get; set; }

        public DateTime DateM { get; set; }

        public DateTime LogDate { get => DateM; set => DateM = value; }

        [JsonIgnore]
        public string DateSh
        {
            // The display text is the Shamsi form of DateM plus its short time, formatted with the
            // current culture. JsonIgnore keeps this text out of the JSON.
            get => Calendar.MiladiToShamsi(DateM) + " " + DateM.ToString("t");
        }

        public string Message { get; set; }

        public string LogMessage { get => Message; set => Message = value; }

        public string UserDescription { get; set; }

        public string LogUserDescription { get => UserDescription; set => UserDescription = value; }

        public LogPartEnum LogPart { get; set; }

        public LogPartEnum LogPartValue { get => LogPart; set => LogPart = value; }

    }
}
