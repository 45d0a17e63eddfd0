/*
 * Holds remembered login details, serialized to JSON with one-letter keys through
 * Serializable<LoginRemember>.
 */
using Newtonsoft.Json;
using PacketParser.Entities;

namespace IXRIVAN.Classes.Misc
{
    public class LoginRemember : Serializable<LoginRemember>
    {
        [JsonProperty("u")]
        public string User { get; set; }
        [JsonProperty("p")]
        public string Password { get; set; }
        [JsonProperty("d")]
        public string DatabaseName { get; set; }
        /// <summary>
        /// A new instance starts with IsChecked set to true.
        /// </summary>
        [JsonProperty("e")]
        public bool IsChecked { get; set; } = true;
        [JsonProperty("f")]
        public long Ime { get; set; }
        [JsonProperty("i")]
        public bool IsLastLogedIn { get; set; }
        /// <summary>
        /// Copies all six properties from the given instance; a null argument throws.
        /// </summary>
        public void Copy(LoginRemember remember)
        {
            User = remember.User;
            Password = remember.Password;
            DatabaseName = remember.DatabaseName;
            IsChecked = remember.IsChecked;
            Ime = remember.Ime;
            IsLastLogedIn = remember.IsLastLogedIn;
        }
    }
}
