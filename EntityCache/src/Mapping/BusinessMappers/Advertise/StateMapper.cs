/*
 * Copies Guid, Modified, StateName and isChecked from one StateBusiness onto a supplied or new one
 * and returns it, or returns null for a null source. MapList maps sequences through
 * MapperUtilities.MapList using the shared Instance.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class StateMapper : IItemMapper<StateBusiness, StateBusiness>
    {
        public static StateMapper Instance { get; private set; } = new StateMapper();

        public StateBusiness Map
        (
            StateBusiness source,
            StateBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    // The caller's destination is not changed here; only the parameter is cleared
                    // before null is returned.
                    destination = null;
                    return destination;
                }

                destination = destination ?? new StateBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.StateName = source.StateName;
                destination.isChecked = source.isChecked;

            }
            catch (Exception exp)
            {
                // Errors are logged and swallowed, so the partly updated destination is returned.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<StateBusiness> MapList
        (
            IEnumerable<StateBusiness> source,
            List<StateBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
