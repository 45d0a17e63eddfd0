/*
 * Filtering contract in two steps: PerformFiltering computes FilterResults for a constraint
 * asynchronously, and PublishResults then takes that constraint and its results. InvokeFilter
 * starts a query.
 */
using System;
using System.Threading.Tasks;
using IXRIVAN.Classes;

namespace IXRIVAN.Interfaces
{
    public interface IFilter<T>
    {
        Task<FilterResults<T>> PerformFiltering(string constraint);
        void PublishResults(string constraint, FilterResults<T> results);
        /// <summary>
        /// groupGuid defaults to null, so callers may leave out the group.
        /// </summary>
        Task InvokeFilter(String query, Guid? groupGuid = null);
    }
}
