using ClientHub;
using System.Collections.Generic;
using System.Linq;

namespace EntityCache
{
    /// <summary>
    /// Copies of connection settings, so a caller can change them without touching the shared ones.
    /// </summary>
    internal static class Aux
    {
        internal static List<ClientConfig> CopyAll(IEnumerable<ClientConfig> configs)
        {
            return configs?.Select(c => c.Copy()).ToList() ?? new List<ClientConfig>();
        }
    }
}
