using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository.Accounting
{
    /// <summary>
    /// English to Persian word pairs.
    /// </summary>
    public interface IEn2FaRepositpry : IRepository<En2FaBusiness>, INoGuidRepository<En2FaBusiness>, IDisposable
    {
    }
}
