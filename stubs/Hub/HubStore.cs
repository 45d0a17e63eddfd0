// Part of the stand-in for the company's SignalR hub: what the server holds. Users come from the
// data file (their user info carries the password's hash as the app computes it); data items (JSON objects keyed
// by their Guid, grouped by PacketType; the data file names it) come from the data file and from clients' save
// requests, and live as long as the process. The file service's app versions (WebFileManagement records listed
// under their ENSource name) come from the data file.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PacketParser;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Hub
{
    public class HubUser
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public WebUserInformation UserInfo { get; set; }
    }

    public class HubStore
    {
        public List<HubUser> Users { get; set; } = new List<HubUser>();
        public Dictionary<string, List<JObject>> Data { get; set; } = new Dictionary<string, List<JObject>>();
        public Dictionary<string, List<JObject>> AppVersions { get; set; } = new Dictionary<string, List<JObject>>();

        readonly ConcurrentDictionary<PacketType, ConcurrentDictionary<Guid, JObject>> items = new ConcurrentDictionary<PacketType, ConcurrentDictionary<Guid, JObject>>();

        public static HubStore Load(string dataFile)
        {
            var store = JsonConvert.DeserializeObject<HubStore>(File.ReadAllText(dataFile));
            foreach (var set in store.Data)
                foreach (var item in set.Value)
                    store.Save(Enum.Parse<PacketType>(set.Key), item);
            foreach (var user in store.Users)
                user.UserInfo.HashedPassword = Utilities.CalcHash(user.Password);
            return store;
        }

        static Guid GuidOf(JObject item) => (Guid)item["Guid"];

        public void Save(PacketType packetType, JObject item)
            => items.GetOrAdd(packetType, _ => new ConcurrentDictionary<Guid, JObject>())[GuidOf(item)] = item;

        public bool Delete(PacketType packetType, Guid guid)
            => items.TryGetValue(packetType, out var set) && set.TryRemove(guid, out _);

        /// <summary>Every PacketType name with the items held under it.</summary>
        public IEnumerable<KeyValuePair<PacketType, List<JObject>>> All()
            => items.Select(s => new KeyValuePair<PacketType, List<JObject>>(s.Key, s.Value.Values.ToList()));

        public List<JObject> Items(PacketType packetType)
            => items.TryGetValue(packetType, out var set) ? set.Values.ToList() : new List<JObject>();

        /// <summary>The source's app version record with the highest Version, or null.</summary>
        public JObject LastVersion(ENSource source)
            => AppVersions.TryGetValue(source.ToString(), out var versions) ? versions.OrderByDescending(v => (int)v["Version"]).FirstOrDefault() : null;

        /// <summary>
        /// The sign-in check: the user and password must be one of the data file's users, and a
        /// customer login must match the User/Password fields of a held Customer item. The answer
        /// carries that user's UserInfo only when the check passes.
        /// </summary>
        public LoginResponseEventArgs SignIn(LoginExtention request)
        {
            var user = Users.FirstOrDefault(u => u.UserName == request.Username && u.Password == request.Password);
            var status = user == null ? EnLoginResult.NotExists
                : !string.IsNullOrEmpty(request.CustomerUsername) && !CustomerExists(request.CustomerUsername, request.CustomerPassword) ? EnLoginResult.CustomerNotExists
                : EnLoginResult.Success;
            return new LoginResponseEventArgs()
            {
                Status = status,
                LoginResultMessage = status.GetDisplay(),
                UserInfo = status == EnLoginResult.Success ? user.UserInfo : null,
                CustomerUserName = request.CustomerUsername,
                CustomerPassword = request.CustomerPassword
            };
        }

        bool CustomerExists(string userName, string password)
            => items.TryGetValue(PacketType.Customer, out var set)
               && set.Values.Any(c => (string)c["User"] == userName && (string)c["Password"] == password);
    }
}
