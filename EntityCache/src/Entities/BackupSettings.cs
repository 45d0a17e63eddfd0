using PacketParser.Entities.Interfaces;
using SQLite;

namespace EntityCache.Entities
{
    /// <summary>
    /// Id defaults to 1, so every new instance targets the same single settings row.
    /// </summary>
    public class BackupSettings : IBackupSettings
    {
        [PrimaryKey]
        public int Id { get; set; } = 1;
        public string Username { get; set; }
        public string Password { get; set; }

        public bool Startup { get; set; }

        public bool Zip { get; set; }

        public bool RememberMe { get; set; }
    }
}
