using ClientHub;
using Hub;
using Microsoft.AspNetCore.Builder;
using Ninject;
using Ninject.Modules;
using PacketParser.Connection.LowLevel;
using PacketParser.Entities;
using PacketParser.EventArgs;
using SignalRCoreConnectionCore;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace ClientHub.Tests
{
    class ConnectionModule : NinjectModule
    {
        public override void Load() => Bind<IConnection>().To<SignalRCoreConnection>().InTransientScope();
    }

    public class HubTests : IAsyncLifetime
    {
        static readonly WebContextHolder context = new WebContextHolder();
        readonly StandardKernel kernel = new StandardKernel(new NinjectSettings { LoadExtensions = false }, new ConnectionModule());
        readonly CancellationTokenSource cts = new CancellationTokenSource(TimeSpan.FromSeconds(60));
        readonly List<Buffer> buffers = new List<Buffer>();
        WebApplication hub;
        string url;

        public async Task InitializeAsync()
        {
            hub = HubServer.Create(0, Path.Combine(AppContext.BaseDirectory, "hubdata.json"));
            await hub.StartAsync();
            url = hub.Urls.First() + "/hubCore";
        }

        public async Task DisposeAsync()
        {
            buffers.ForEach(b => b.Dispose());
            await hub.StopAsync();
        }

        async Task<(Buffer, LoginResponseEventArgs)> Connect(string password, bool sync, EncryptionType encryption = EncryptionType.None)
        {
            var buffer = new Buffer(ENSource.Android, kernel, context);
            buffers.Add(buffer);
            var config = new ClientConfig { Url = url, UserName = "demo", Password = password, SyncRequested = sync, Source = ENSource.Android, CompressedMode = ENCompressedMode.Gzip, Encryption = encryption };
            var result = await buffer.ConnectAsync(new List<ClientConfig> { config }, cts.Token, Guid.NewGuid(), 20000);
            return (buffer, result.value);
        }

        [Fact]
        public async Task Login_is_refused_with_a_wrong_password()
        {
            var (buffer, login) = await Connect("wrong", false);
            Assert.Equal(EnLoginResult.NotExists, login.Status);
            Assert.True((await buffer.SendData(WebCus.GenerateSaveRequest(new[] { new WebCus() }, 0))).HasError);
        }

        [Fact]
        public async Task Saved_customer_is_answered_and_synced_to_a_client_that_asks()
        {
            var saveResponses = new TaskCompletionSource<SaveResponseEventArgs>();
            var synced = new ConcurrentDictionary<Guid, WebCus>();
            context.WebCus.OnSaveResponse += (s, e) => { saveResponses.TrySetResult(e); return Task.CompletedTask; };
            context.WebCus.OnSync += (s, e) => { e.ConnectionData.ForEach(c => synced[c.Guid] = c); return Task.CompletedTask; };

            var (saver, login) = await Connect("demo", false);
            Assert.Equal(EnLoginResult.Ok, login.Status);
            var customer = new WebCus { Name = "Reza", Family = "Karimi", Code = "2001" };
            var sent = await saver.SendAndWaitForResponse(WebCus.GenerateSaveRequest(new[] { customer }, 0), cts.Token);
            Assert.False(sent.HasError, sent.ErrorMessage);
            var response = await saveResponses.Task.WaitAsync(cts.Token);
            Assert.True(response.SaveResponses.Single(r => r.Guid == customer.Guid).SaveResultStatus);

            var (_, syncLogin) = await Connect("demo", true, EncryptionType.Custom);
            Assert.Equal(EnLoginResult.Ok, syncLogin.Status);
            while (synced.Count < 3)
                await Task.Delay(100, cts.Token);
            Assert.Equal("Reza", synced[customer.Guid].Name);
            Assert.Equal("Sara", synced[Guid.Parse("0d9e7c1a-5b3f-4e2a-8c6d-1f2e3a4b5c62")].Name);
        }

        [Fact]
        public async Task Retry_without_a_token_rethrows_when_every_try_fails()
        {
            await Assert.ThrowsAsync<InvalidOperationException>(() => AsyncHelpers.RetryOnFault<int>(() => throw new InvalidOperationException(), 2));
        }
    }
}
