/*
 * Declares executeAsync, which takes a query string and yields a list of string lists; one
 * overload adds the includeColumnNamesAsFirstRow flag.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface IExecuteQueryRepository : IDisposable
    {
        Task<List<List<string>>> executeAsync(string query, bool includeColumnNamesAsFirstRow);
        Task<List<List<string>>> executeAsync(string query);

     }
}
