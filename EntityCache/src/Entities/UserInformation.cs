using EntityCache.Entities;
using SQLite;

namespace EntityCache.Entities
{
    /// <summary>
    /// Stored login, one row per Username, which is the primary key.
    /// </summary>
    public class UserInformation
    {
        public UserInformation()
        {

        }
        /// <summary>
        /// A second login with the same Username cannot be inserted as a separate row.
        /// </summary>
        [PrimaryKey]
        public string Username { get; set; }
        public string Password { get; set; }
        public string UserData { get; set; }
    }
}
