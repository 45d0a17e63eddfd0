/*
 * Contract for asynchronously looking up a word's integer id and flushing pending work.
 */
using System;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
  public interface IFullTextWordPersistenceRepository : IDisposable
  {
    Task<Int32> GetIdAsync(string word);

    Task FlushAsync();
  }
}
