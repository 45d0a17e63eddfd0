/*
 * Copies a department object field by field into a supplied or new instance of the same type, with
 * a list overload and a shared instance that holds no state.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Advertise;
using EntityCache.Mapping;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class AdvDepartmentMapper :            IItemMapper<AdvDepartmentBusiness,AdvDepartmentBusiness>
    {

        /// <summary>
        /// Returns null for a null source regardless of destination, so callers can't count on
        /// getting the passed object back. Errors are logged, and the destination is returned as
        /// far as it was filled.
        /// </summary>
        public AdvDepartmentBusiness Map(AdvDepartmentBusiness source, AdvDepartmentBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new AdvDepartmentBusiness();
                destination.Guid = source.Guid;
			    destination.Modified = source.Modified;
			    destination.Title = source.Title;
			    // ChatList, ChatData, ChatCityData and VisitorList are assigned as they are. No
			    // new collections or objects are made here, so where these are reference types the
			    // source and the copy share them.
			    destination.ChatList = source.ChatList;
			    destination.ChatData = source.ChatData;
			    destination.IsSendChat = source.IsSendChat;
			    destination.Status = source.Status;
			    destination.Description = source.Description;
			    destination.ChatCount = source.ChatCount;
			    destination.ChatCity = source?.ChatCity;
			    destination.ChatCityData = source.ChatCityData;
			    destination.VisitorList = source.VisitorList;
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<AdvDepartmentBusiness> MapList(IEnumerable<AdvDepartmentBusiness> source, List<AdvDepartmentBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public static AdvDepartmentMapper Instance { get; private set; } = new AdvDepartmentMapper();
    }
}
