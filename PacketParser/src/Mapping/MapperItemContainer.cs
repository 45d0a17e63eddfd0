using System.Collections.Generic;

namespace PacketParser.Mapping
{
    /// <summary>
    /// Wraps a value (also a struct such as Guid) so it can be cached as a class; it is also the
    /// mapper that copies such a container into another.
    /// </summary>
    public class MapperItemContainer<T> : IItemMapper<MapperItemContainer<T>, MapperItemContainer<T>>
    {
        public T Value { get; set; }

        public MapperItemContainer()
        {
        }

        public MapperItemContainer(T value)
        {
            Value = value;
        }

        public MapperItemContainer<T> Map(MapperItemContainer<T> source, MapperItemContainer<T> destination = null)
        {
            if (source == null)
            {
                return null;
            }
            destination = destination ?? new MapperItemContainer<T>();
            destination.Value = source.Value;
            return destination;
        }

        public List<MapperItemContainer<T>> MapList(IEnumerable<MapperItemContainer<T>> source, List<MapperItemContainer<T>> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
