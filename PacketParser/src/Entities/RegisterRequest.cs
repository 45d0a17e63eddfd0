/*
 * Holds a request count and the time of the last request, and copies them between instances
 * through the IItemMapper contract.
 */
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities
{
    public class RegisterRequest : IItemMapper<RegisterRequest, RegisterRequest>
    {
        public int RequestCount { get; set; }
        public DateTime LastRequest { get; set; }

        /// <summary>
        /// A null source returns null and drops any destination passed in. Otherwise both fields
        /// are copied into destination, or into a new instance if none was given, and that object
        /// is returned. If an exception occurs it is logged and the destination, possibly only
        /// partly filled, is returned.
        /// </summary>
        public RegisterRequest Map(RegisterRequest source, RegisterRequest destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }
                destination = destination ?? new RegisterRequest();
                destination.RequestCount = source.RequestCount;
                destination.LastRequest = source.LastRequest;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Hands the list loop to MapperUtilities, with this instance as the mapper for each item.
        /// </summary>
        public List<RegisterRequest> MapList(IEnumerable<RegisterRequest> source, List<RegisterRequest> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
