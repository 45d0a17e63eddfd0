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
    }
}
