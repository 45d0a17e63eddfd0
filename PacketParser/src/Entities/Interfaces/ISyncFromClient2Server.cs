/*
 * Defines what an entity synced from client to server must keep about the server's answer:
 * ServerStatus, delivery date, id and messages, and HostRefrenced. Two async methods apply a
 * WebDelivery or a SaveResponse to the entity. Each takes a cancellation token, a tryCount and a
 * transaction name, and returns a ReturnedSaveFuncInfo.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;

namespace PacketParser.Entities.Interfaces
{
    /// <summary>
    /// Used To Sync Entity From Client To Server
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ISyncFromClient2Server<T> where T : class, IHasGuid, new()
    {
        ServerStatusForClient ServerStatus { get; set; }
        DateTime DeliveryDate { get; set; }
        int DeliveryId { get; set; }
        string DeliveryMessage { get; set; }
        string DeliveryShortMessage { get; set; }
        string HostRefrenced { get; set; }
        Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName);
    }
}
