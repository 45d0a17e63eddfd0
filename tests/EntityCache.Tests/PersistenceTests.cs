using EntityCache.Business;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace EntityCache.Tests
{
    /// <summary>
    /// The persistence repositories, on the cache CacheTests opens.
    /// </summary>
    [Collection("cache")]
    public class PersistenceTests
    {
        [Fact]
        public async Task AVoucherTheServerFailedToSaveIsSentAgainAndOneItSavedIsMarkedSaved()
        {
            // A party with no customer row does not hold its vouchers back from sending.
            var failed = new PardakhtBusiness { TafsilGuid = Guid.NewGuid(), Date = DateTime.Now };
            failed.AddToDetList(new PardakhtNaghdBusiness { Price = 700 });
            var saved = new PardakhtBusiness { TafsilGuid = Guid.NewGuid(), Date = DateTime.Now };
            saved.AddToDetList(new PardakhtNaghdBusiness { Price = 800 });
            Assert.False((await failed.SaveAsync(false)).HasError);
            Assert.False((await saved.SaveAsync(false)).HasError);

            Assert.False((await failed.SetSaveResultAsync(new SaveResponse { Guid = failed.Guid, SaveResultStatus = false }, CancellationToken.None)).HasError);
            Assert.False((await saved.SetSaveResultAsync(new SaveResponse { Guid = saved.Guid, SaveResultStatus = true, HostRefrenced = "H-8001" }, CancellationToken.None)).HasError);
            Assert.Contains(await ClsCache.StaticCache.CacheRepository.IPardakht.GetAllNotSentAsync(), p => p.Guid == failed.Guid);
            Assert.Equal(ServerStatusForClient.Saved, PardakhtBusiness.Get(saved.Guid, true).ServerStatus);

            var receipt = new ReceptionBusiness { TafsilGuid = Guid.NewGuid(), Date = DateTime.Now };
            receipt.AddToDetList(new ReceptionNaghdBusiness { Price = 900 });
            Assert.False((await receipt.SaveAsync(false)).HasError);
            Assert.False((await receipt.SetSaveResultAsync(new SaveResponse { Guid = receipt.Guid, SaveResultStatus = false }, CancellationToken.None)).HasError);
            Assert.Contains(await ClsCache.StaticCache.CacheRepository.IReception.GetAllNotSentAsync(), r => r.Guid == receipt.Guid);
        }

        [Fact]
        public async Task TheNextUserCodeFollowsTheHighestCodeByNumber()
        {
            var users = new System.Collections.Generic.List<UserAccBusiness> {
                new UserAccBusiness { Code = "9", Name = "Sara" },
                new UserAccBusiness { Code = "10", Name = "Mina" } };
            Assert.False((await ClsCache.StaticCache.CacheRepository.IUserAcc.SaveRangeAsync(users, 0, "")).HasError);

            Assert.Equal(11, await ClsCache.StaticCache.CacheRepository.IUserAcc.NextCodeAsync());
        }
    }
}
