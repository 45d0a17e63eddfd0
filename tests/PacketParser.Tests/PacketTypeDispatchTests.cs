using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using Xunit;

namespace PacketParser.Tests
{
    public class PacketTypeDispatchTests
    {
        [Fact]
        public async Task SyncedProductGroupsReachTheProductGroupHandler()
        {
            var groups = new List<IPrdGroup> { new WebPrdGroup { Guid = Guid.NewGuid(), Name = "نوشیدنی" } };
            var context = new WebContextHolder();
            var synced = new List<WebPrdGroup>();
            context.WebPrdGroup.OnSync += (sender, e) => { synced.AddRange(e.ConnectionData); return Task.CompletedTask; };

            foreach (var packet in WebPrdGroup.GenerateReadResponse(groups, isSync: true))
                await Packet.ParsePacket(context, packet.ToBytes(), "conn-1", new ConnectionData(CancellationToken.None));

            Assert.Equal(groups.Select(g => g.Guid), synced.Select(g => g.Guid));
        }

        [Fact]
        public async Task ProductReadRequestFilterReachesTheReadRequestHandler()
        {
            var productGuid = Guid.NewGuid();
            var groupGuid = Guid.NewGuid();
            var context = new WebContextHolder();
            List<EventArgs.ProductReadEventArgs> filters = null;
            context.WebProduct.OnReadRequest += (sender, e) => { filters = e.ConnectionData; return Task.CompletedTask; };

            var packet = WebProduct.GenerateReadRequest(new List<Guid> { productGuid }, new DateTime(2024, 3, 20), new List<Guid> { groupGuid });
            await Packet.ParsePacket(context, packet.ToBytes(), "conn-1", new ConnectionData(CancellationToken.None));

            Assert.NotNull(filters);
            Assert.Equal(new[] { productGuid }, filters.Single().ProductGuids);
            Assert.Equal(new[] { groupGuid }, filters.Single().GroupGuids);
            Assert.Equal(new DateTime(2024, 3, 20), filters.Single().Modified);
        }
    }
}
