// Part of the stand-in for the company's SignalR hub: the server's side of the protocol that
// ClientHub.Client and SignalRCoreConnection speak (method names in SignalRCoreConnection).
// - ClientSettings: answered with ClientConnectionSettings.Response, then the RSA public key.
// - symmetricKey: the AES key and IV (RSA-OAEP-SHA256, key then IV) are kept, IsSecure answered.
//   Frames that decrypt with that key are taken as encrypted, and answers to that client are
//   encrypted the same way. Frames starting with the gzip header are gunzipped; answers go
//   gzipped to a client that logged in with CompressedMode Gzip.
// - Ping: answered with pongExists.
// - every data packet that asks for delivery gets its delivery ack first.
// - Login request: answered with what HubStore.SignIn gives. A successful login that asked for sync
//   gets all held data pushed as synced read responses; when the client has reported every type
//   done, a sync-done response follows with the time of that sync for every kind.
// - Save request: the items are stored and answered with a save response per item.
// - HTTP DELETE /data/{PacketType}/{guid}: the item is dropped and a delete request for it goes to
//   every logged-in client. HTTP POST /reset/{EntityPart}: every logged-in client gets a sync
//   reset listing the Guids held for that part, and keeps only those.
using Microsoft.AspNetCore.SignalR;
using Newtonsoft.Json.Linq;
using PacketParser;
using PacketParser.Connection;
using PacketParser.Entities;
using PacketParser.EventArgs;
using SignalRCoreConnectionCore;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Hub
{
    public class HubSession
    {
        public RSA Rsa { get; } = RSA.Create(2048);
        public byte[] Key { get; set; }
        public byte[] Iv { get; set; }
        public bool Encrypted { get; set; }
        public bool Gzip { get; set; }
        public bool LoggedIn { get; set; }
        public int SyncPartsPending { get; set; }
        public DateTime SyncTime { get; set; }
    }

    public class CoreHub : Microsoft.AspNetCore.SignalR.Hub
    {
        static readonly ConcurrentDictionary<string, HubSession> sessions = new ConcurrentDictionary<string, HubSession>();
        readonly HubStore store;

        public CoreHub(HubStore store) => this.store = store;

        HubSession Session => sessions.GetOrAdd(Context.ConnectionId, _ => new HubSession());

        public override Task OnDisconnectedAsync(Exception exception)
        {
            sessions.TryRemove(Context.ConnectionId, out _);
            return base.OnDisconnectedAsync(exception);
        }

        // Save, read and delete action numbers of a type: most types count from 1, tickets from 11
        // and ticket parts from 9 (see the *Actions enums).
        static short SaveRequestAction(PacketType type)
            => type == PacketType.Ticket || type == PacketType.TicketDet ? (short)11 : type == PacketType.TicketPart ? (short)9 : (short)1;
        static short ReadResponseAction(PacketType type)
            => type == PacketType.Ticket || type == PacketType.TicketDet ? (short)16 : type == PacketType.TicketPart ? (short)12 : (short)6;
        static short DeleteRequestAction(PacketType type) => type == PacketType.Customer ? (short)CustomerActions.DeleteRequest : (short)8;

        public async Task SendSystemMessage(EnServerMessageInstruction instruction, string data)
        {
            var session = Session;
            switch (instruction)
            {
                case EnServerMessageInstruction.ClientSettings:
                    await Clients.Caller.SendAsync(SignalRCoreConnection.ReceiveSystemMessageMethod, EnServerMessageInstruction.ClientSettings, ClientConnectionSettings.Response);
                    await Clients.Caller.SendAsync(SignalRCoreConnection.ReceiveSystemMessageMethod, EnServerMessageInstruction.PublicKey, Convert.ToBase64String(session.Rsa.ExportSubjectPublicKeyInfo()));
                    break;
                case EnServerMessageInstruction.symmetricKey:
                    var keyAndIv = session.Rsa.Decrypt(Convert.FromBase64String(data), RSAEncryptionPadding.OaepSHA256);
                    session.Key = keyAndIv.Take(keyAndIv.Length - 16).ToArray();
                    session.Iv = keyAndIv.Skip(keyAndIv.Length - 16).ToArray();
                    await Clients.Caller.SendAsync(SignalRCoreConnection.ReceiveSystemMessageMethod, EnServerMessageInstruction.IsSecure, "");
                    break;
                case EnServerMessageInstruction.Ping:
                    await Clients.Caller.SendAsync(SignalRCoreConnection.ReceiveSystemMessageMethod, EnServerMessageInstruction.pongExists, "");
                    break;
                case EnServerMessageInstruction.Exit:
                    Context.Abort();
                    break;
            }
        }

        public async Task Send(byte[] frame)
        {
            var session = Session;
            var packet = Packet.GetPacket(await Decode(session, frame));
            if (packet == null)
                return;
            LoginExtention login = null;
            if (packet.PacketType == PacketType.Login && packet.PacketActions == (short)LoginActions.LoginRequest)
            {
                login = Newtonsoft.Json.JsonConvert.DeserializeObject<LoginExtention>(Encoding.UTF8.GetString(packet.PacketContents));
                session.Gzip = login.CompressedMode == ENCompressedMode.Gzip;
            }
            if (packet.DeliveryRequested)
                await SendPacket(Clients.Caller, session, packet.GenerateDeliveryResponse());

            if (login != null)
                await LoginAsync(session, login);
            else if (packet.PacketType == PacketType.Sync)
            {
                if (packet.PacketActions == 2 && session.SyncPartsPending > 0 && --session.SyncPartsPending == 0)
                    await SendPacket(Clients.Caller, session, Sync.GenerateSyncDoneResponse(SyncTimes(session.SyncTime)));
            }
            else if (session.LoggedIn && packet.PacketType != PacketType.Login && packet.PacketType != PacketType.DelevaryResponse && packet.PacketActions == SaveRequestAction(packet.PacketType))
            {
                var saved = JArray.Parse(Encoding.UTF8.GetString(packet.PacketContents)).OfType<JObject>().ToList();
                foreach (var item in saved)
                    store.Save(packet.PacketType, item);
                var responses = saved.Select(i => new SaveResponse() { Guid = (Guid)i["Guid"], SaveResultStatus = true, Message = "Saved", Shortmessage = "Saved" }).ToList();
                foreach (var response in Utilities.GeneratePackets(responses, packet.PacketType, (short)(packet.PacketActions + 1)))
                    await SendPacket(Clients.Caller, session, response);
            }
        }

        async Task LoginAsync(HubSession session, LoginExtention request)
        {
            var result = store.SignIn(request);
            session.LoggedIn = result.Status == EnLoginResult.Success;
            var answer = new LoginExtention(result.Status, result.LoginResultMessage, result.UserInfo, result.CustomerUserName, result.CustomerPassword);
            await SendPacket(Clients.Caller, session, answer.GenerateLoginStatusPacket(null));
            if (!session.LoggedIn || !request.SyncRequested)
                return;
            var held = store.All().Where(s => s.Value.Count > 0).ToList();
            session.SyncPartsPending = held.Count;
            session.SyncTime = DateTime.Now;
            int partition = 0;
            foreach (var set in held)
            {
                partition++;
                foreach (var part in Utilities.GeneratePackets(set.Value, set.Key, ReadResponseAction(set.Key), isSync: true, partition: partition))
                    await SendPacket(Clients.Caller, session, part);
            }
        }

        /// <summary>
        /// The client's sync times after a full sync: every kind (a PacketType whose name is a date of
        /// SyncInformation) holds all the hub has of it as of that sync, kinds it holds none of included.
        /// </summary>
        static SyncInformation SyncTimes(DateTime time)
        {
            var info = new SyncInformation();
            foreach (var kind in typeof(SyncInformation).GetProperties().Where(p => p.PropertyType == typeof(DateTime) && Enum.IsDefined(typeof(PacketType), p.Name)))
                kind.SetValue(info, time);
            return info;
        }

        static async Task SendToLoggedIn(IHubContext<CoreHub> hub, List<Packet> packets)
        {
            foreach (var session in sessions.Where(s => s.Value.LoggedIn))
                foreach (var packet in packets)
                    await SendPacket(hub.Clients.Client(session.Key), session.Value, packet);
        }

        /// <summary>
        /// Sends every logged-in client a sync reset of the entity part that lists the Guids held
        /// under the PacketType of the same name; the client keeps only those.
        /// </summary>
        public static async Task<bool> ResetAsync(HubStore store, IHubContext<CoreHub> hub, string entityPart)
        {
            var part = Enum.Parse<EntityPart>(entityPart);
            var held = Enum.TryParse<PacketType>(entityPart, out var type) ? store.Items(type) : new List<JObject>();
            await SendToLoggedIn(hub, new List<Packet>() { Sync.GenerateSyncReset(part, held.Select(i => new SyncResetItem() { Guid = (Guid)i["Guid"] }).ToList()) });
            return true;
        }

        /// <summary>
        /// Removes a held item and sends a delete request for it to every logged-in client.
        /// </summary>
        public static async Task<bool> DeleteAsync(HubStore store, IHubContext<CoreHub> hub, string packetType, Guid guid)
        {
            var type = Enum.Parse<PacketType>(packetType);
            if (!store.Delete(type, guid))
                return false;
            await SendToLoggedIn(hub, Utilities.GeneratePackets(new List<Guid>() { guid }, type, DeleteRequestAction(type)));
            return true;
        }

        static async Task<byte[]> Decode(HubSession session, byte[] frame)
        {
            var data = frame;
            if (session.Key != null && frame.Length % 16 == 0)
            {
                try
                {
                    using var aes = Aes.Create();
                    var plain = aes.CreateDecryptor(session.Key, session.Iv).TransformFinalBlock(frame, 0, frame.Length);
                    if (plain.Length > 0 && (plain[0] == (byte)'{' || plain[0] == 0x1f))
                    {
                        data = plain;
                        session.Encrypted = true;
                    }
                }
                catch (CryptographicException)
                {
                }
            }
            if (data.Length > 1 && data[0] == 0x1f && data[1] == 0x8b)
                data = await GZip.Decompress(data);
            return data;
        }

        static async Task SendPacket(IClientProxy client, HubSession session, Packet packet)
        {
            var data = packet.ToBytes();
            if (session.Gzip)
                data = await GZip.Compress(data);
            if (session.Encrypted)
            {
                using var aes = Aes.Create();
                data = aes.CreateEncryptor(session.Key, session.Iv).TransformFinalBlock(data, 0, data.Length);
            }
            await client.SendAsync(SignalRCoreConnection.ReceiveMethod, data);
        }
    }
}
