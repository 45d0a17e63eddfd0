/*
 * Copies a TitleBlackListBusiness onto another instance, or onto a new one, and copies whole lists
 * through MapperUtilities.MapList.
 */
using System;
using PacketParser.Mapping;
using PacketParser.Entities;
using System.Collections.Generic;
using EntityCache.Business.Advertise;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class TitleBlackListMapper : IItemMapper<TitleBlackListBusiness, TitleBlackListBusiness>
    {
        #region Instance

        public static TitleBlackListMapper Instance { get; private set; } = new TitleBlackListMapper();

        #endregion

        /// <summary>
        /// Copies Guid, Modified, Words and Is_Checked. A null source gives null and leaves any
        /// given destination unchanged. A supplied destination is overwritten and returned. If a
        /// property copy throws, the exception is logged and the partly filled object is returned.
        /// </summary>
        public TitleBlackListBusiness Map(TitleBlackListBusiness source, TitleBlackListBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new TitleBlackListBusiness();
                ////////////////////////
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Words = source.Words;
                destination.Is_Checked = source.Is_Checked;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Passes the list and this mapper to MapperUtilities.MapList, which uses the Map above.
        /// </summary>
        public List<TitleBlackListBusiness> MapList(IEnumerable<TitleBlackListBusiness> source, List<TitleBlackListBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        
    }
}
