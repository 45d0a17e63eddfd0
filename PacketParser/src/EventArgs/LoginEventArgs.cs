using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.Entities;

namespace PacketParser.EventArgs
{
    /// <summary>
    /// A login request: the client's LoginExtention as sent in the packet body.
    /// </summary>
    public class LoginRequestEventArgs : BaseEventArgs
    {
        public LoginExtention ConnectionData { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public WebContextHolder Context { get; set; }
    }

    /// <summary>
    /// The server's answer to a login; travels as the JSON body of the LoginResponse packet.
    /// </summary>
    public class LoginResponseEventArgs : BaseEventArgs
    {
        public EnLoginResult Status { get; set; }
        public string LoginResultMessage { get; set; }
        public WebUserInformation UserInfo { get; set; }
        public string CustomerUserName { get; set; }
        public string CustomerPassword { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public WebContextHolder Context { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public ConnectionData connection { get => Connection; set => Connection = value; }
    }

    public class LoginResponseProcessedEventArgs : BaseEventArgs
    {
        [XmlIgnore]
        [JsonIgnore]
        public ConnectionData connection { get => Connection; set => Connection = value; }
    }
}
