/*
 * Stores one string value per string key, with the key as the SQLite primary key.
 */
using PacketParser.Entities;
using SQLite;

namespace EntityCache.Entities
{
    public class LocalSetting : Serializable<LocalSetting>
    {
        [PrimaryKey]
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
