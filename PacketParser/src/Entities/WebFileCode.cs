/*
 * Holds a file code's id, name and modification time, each also reachable through a second
 * property that forwards to it.
 */
using System;
using PacketParser.EventArgs;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebFileCode : IFileCode
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public DateTime Modified { get; set; }

        /// <summary>
        /// Id differs from ID only in case and reads and writes the same value.
        /// </summary>
        public int Id
        {
            get => ID;
            set => ID = value;
        }

        public string Nm
        {
            get => Name;
            set => Name = value;
        }

        public DateTime Md
        {
            get => Modified;
            set => Modified = value;
        }
    }
}
