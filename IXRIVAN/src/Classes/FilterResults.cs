using System.Collections.Generic;

namespace IXRIVAN.Classes
{
    /// <summary>
    /// The items found by a filter run; Values is null when nothing matched.
    /// </summary>
    public class FilterResults<T>
    {
        public List<T> Values { get; set; }
        public int Count { get; set; }
    }
}
