// Stand-in for the company's SignalR hub (/hubCore) that the app's ClientHub talks to. The real
// server is not available here; this small ASP.NET Core server on 127.0.0.1 plays its part of the
// protocol (see CoreHub.cs) with PacketParser's own packet classes. It signs in the users listed in
// its data file (hubdata.json), stores what clients save and syncs all it holds to clients that ask.
// It also answers the web service's HTTP login (POST /Webservice/User/Login) with the same check, and
// the file service's latest app version of a source (GET /Department/File/GetLastVersionByEnSource/{source}).
// Start: dotnet run --project stubs/Hub -- [--port 8040] [--data path/to/hubdata.json]
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.IO;

namespace Hub
{
    public static class HubServer
    {
        public const int DefaultPort = 8040;

        /// <summary>
        /// Builds the server on http://127.0.0.1:port (0 picks a free port) with the hub at
        /// /hubCore, holding the data file's users and data.
        /// </summary>
        public static WebApplication Create(int port, string dataFile)
        {
            var builder = WebApplication.CreateBuilder();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            builder.Services.AddSingleton(HubStore.Load(dataFile));
            builder.Services.AddSignalR(o => o.MaximumReceiveMessageSize = null);
            var app = builder.Build();
            app.MapHub<CoreHub>("/hubCore");
            app.MapDelete("/data/{packetType}/{guid}", (string packetType, Guid guid, HubStore store, Microsoft.AspNetCore.SignalR.IHubContext<CoreHub> hub)
                => CoreHub.DeleteAsync(store, hub, packetType, guid));
            // The web service's HTTP login (WebServiceRequest<LoginExtention> in, LoginResponseEventArgs out).
            app.MapPost("/Webservice/User/Login", async (HttpRequest http, HubStore store) =>
            {
                var request = Newtonsoft.Json.Linq.JObject.Parse(await new StreamReader(http.Body).ReadToEndAsync());
                var answer = store.SignIn(request["ConnectionData"].ToObject<PacketParser.Entities.LoginExtention>());
                return Results.Text(Newtonsoft.Json.JsonConvert.SerializeObject(answer), "application/json");
            });
            // The file service's latest version of a source's app (WebResponse<WebFileManagement> out).
            app.MapGet("/Department/File/GetLastVersionByEnSource/{source}", (PacketParser.Entities.ENSource source, HubStore store) =>
            {
                var latest = store.LastVersion(source);
                return latest == null ? Results.NotFound()
                    : Results.Text(Newtonsoft.Json.JsonConvert.SerializeObject(new PacketParser.Entities.WebResponse<Newtonsoft.Json.Linq.JObject>(PacketParser.Entities.ResponseStatus.Success, "", latest)), "application/json");
            });
            app.MapPost("/reset/{entityPart}", (string entityPart, HubStore store, Microsoft.AspNetCore.SignalR.IHubContext<CoreHub> hub)
                => CoreHub.ResetAsync(store, hub, entityPart));
            return app;
        }

        public static void Main(string[] args)
        {
            int port = DefaultPort;
            string dataFile = Path.Combine(AppContext.BaseDirectory, "hubdata.json");
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[i + 1]);
                else if (args[i] == "--data")
                    dataFile = args[i + 1];
            }
            var app = Create(port, dataFile);
            app.Run();
        }
    }
}
