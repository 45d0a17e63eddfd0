using System.Collections.Generic;

namespace PacketParser.Mapping
{
    public static class MapperUtilities
    {
        /// <summary>
        /// Maps every source item with mapper into destination (a new list when none is given);
        /// a null source gives the destination unchanged.
        /// </summary>
        public static List<TDestination> MapList<TSource, TDestination>(IEnumerable<TSource> source, IItemMapper<TSource, TDestination> mapper, List<TDestination> destination = null)
            where TSource : class where TDestination : class, new()
        {
            destination = destination ?? new List<TDestination>();
            if (source == null)
            {
                return destination;
            }
            foreach (var item in source)
            {
                destination.Add(mapper.Map(item));
            }
            return destination;
        }
    }
}
