/*
 * Maps a ProductVahed row, with name, description, status and a Guid key, to an SQLite table
 * through sqlite-net.
 */
using PacketParser.Entities;

using SQLite;

using System;

namespace EntityCache.Entities
{
    public class ProductVahed : Serializable<IPrdVahed>, IPrdVahed
    {
        public string Description { get; set; }

        public string Name { get; set; }

        public bool Status { get; set; }

        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }
    }
}
