using System.Collections.Generic;
using System.Linq;

namespace ClientHub
{
    public static class Aux
    {
        /// <summary>
        /// A new list holding a copy of each config, so changes to the copies leave the originals
        /// as they were.
        /// </summary>
        public static List<ClientConfig> CopyAll(List<ClientConfig> configs)
            => configs?.Select(c => c.Copy()).ToList() ?? new List<ClientConfig>();
    }
}
