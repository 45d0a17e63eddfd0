/*
 * Generic mapping contract from a class source to a destination with a public parameterless
 * constructor; both methods take an optional existing destination that defaults to null.
 */
using System.Collections.Generic;

namespace PacketParser.Mapping
{
    public interface IItemMapper<TSource, TDestination> where TSource : class where TDestination : class, new()
    {
        TDestination Map(TSource source, TDestination destination = null);
        List<TDestination> MapList(IEnumerable<TSource> source, List<TDestination> destination = null);
    }
}
