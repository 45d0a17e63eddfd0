/*
 * Copies the Key and Value of a LocalSettingBusiness into a given or new LocalSettingBusiness, one
 * item at a time or for a whole sequence through MapperUtilities.MapList.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    public class LocalSettingMapper:
        IItemMapper<LocalSettingBusiness, LocalSettingBusiness>
    {
        public static LocalSettingMapper Instance { get; private set; } = new LocalSettingMapper();
        /// <summary>
        /// A null source returns null and leaves any passed destination unchanged. An exception is
        /// logged and swallowed, and the method returns whatever was copied so far, such as Key
        /// without Value.
        /// </summary>
        public LocalSettingBusiness Map(LocalSettingBusiness source, LocalSettingBusiness destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new LocalSettingBusiness();
                destination.Key = source.Key;
                destination.Value = source.Value;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<LocalSettingBusiness> MapList(IEnumerable<LocalSettingBusiness> source, List<LocalSettingBusiness> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }
    }
}
