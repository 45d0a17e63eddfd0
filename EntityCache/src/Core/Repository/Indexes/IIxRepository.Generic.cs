/*
 * Contract for index repositories that take lists of entities to save, report how many entities
 * are buffered and flush that buffer.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Indexes
{
  public interface IIxRepository<T> : IDisposable
  {
    Task<ReturnedSaveFuncInfo> SaveListAsync(List<T> lst, short tryCount, string tranName, CancellationToken token);

    Int32 BufferCount();

    Task FlushAsync();
  }
}
