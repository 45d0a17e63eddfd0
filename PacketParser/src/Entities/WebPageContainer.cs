using System.Collections.Generic;

namespace PacketParser.Entities
{
    /// <summary>
    /// One page of a list returned by a web service.
    /// </summary>
    public class WebPageContainer<T>
    {
        public List<WebPageItem<T>> Items { get; set; }
    }

    public class WebPageItem<T>
    {
        public T Item { get; set; }
    }
}
