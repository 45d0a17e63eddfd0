/*
 * Adapter contract over a list of reference-type items that have a parameterless constructor, with
 * a way to append items and to signal that the data changed.
 */
using System.Collections.Generic;

namespace IXRIVAN.Interfaces
{
    public interface ICustomAdapter<T> where T : class, new()
    {
        List<T> OrginItems { get; set; }
        void NotifyDataSetChanged();
        void AddToItems(List<T> item);
    }
}
