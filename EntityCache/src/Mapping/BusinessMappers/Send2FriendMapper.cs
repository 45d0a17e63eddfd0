using System;
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// Three-way mapper for referral records. It copies fourteen fields in each direction, and the
    /// three methods must list the same ones.
    /// </summary>
    public class Send2FriendMapper :
      IItemMapper <Send2FriendBusiness , WebSend2Friend> ,
      IItemMapper <Send2FriendBusiness , Send2FriendBusiness> ,
      IItemMapper <WebSend2Friend , Send2FriendBusiness>
    {

        /// <summary>
        /// One shared instance with no state kept between calls.
        /// </summary>
        public static Send2FriendMapper Instance { get; private set; } = new Send2FriendMapper();

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public WebSend2Friend Map(Send2FriendBusiness source, WebSend2Friend destination = null)
        {
            // Errors are written to the log and swallowed, and the partly copied destination is
            // still returned.
            try
            {
                // A null source returns null and drops any destination argument.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A caller-supplied destination is reused and its earlier values are overwritten.
                destination = destination ?? new WebSend2Friend();


                // Copy order matters only on failure: the fields assigned before the failing one
                // keep their new values.
                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.CustomerGuid = source.CustomerGuid;

                destination.DateM = source.DateM;

                destination.Email = source.Email;

                destination.Family = source.Family;

                destination.Gender = source.Gender;

                destination.Ip = source.Ip;

                destination.Message = source.Message;

                destination.Mob = source.Mob;

                destination.Name = source.Name;

                destination.SmsId = source.SmsId;

                destination.SmsSt = source.SmsSt;

                destination.Type = source.Type;


            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Convert a sequence of items to a list.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">List to which the converted value will be assigned.
        /// This argument can be null, in which case a new list will be created.</param>
        public List<WebSend2Friend> MapList(IEnumerable<Send2FriendBusiness> source, List<WebSend2Friend> destination = null)
        {
            // List conversion is delegated to the shared utility, which calls this item mapper
            // once per element.
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public Send2FriendBusiness Map(Send2FriendBusiness source, Send2FriendBusiness destination = null)
        {
            // Business-to-business copy of a referral. The same object may be passed as both
            // arguments without any change.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new Send2FriendBusiness();


                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.CustomerGuid = source.CustomerGuid;

                destination.DateM = source.DateM;

                destination.Email = source.Email;

                destination.Family = source.Family;

                destination.Gender = source.Gender;

                destination.Ip = source.Ip;

                destination.Message = source.Message;

                destination.Mob = source.Mob;

                destination.Name = source.Name;

                destination.SmsId = source.SmsId;

                destination.SmsSt = source.SmsSt;

                destination.Type = source.Type;


            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Convert a sequence of items to a list.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">List to which the converted value will be assigned.
        /// This argument can be null, in which case a new list will be created.</param>
        public List<Send2FriendBusiness> MapList(IEnumerable<Send2FriendBusiness> source, List<Send2FriendBusiness> destination = null)
        {
            // Maps a sequence of business referrals through the shared utility.
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public Send2FriendBusiness Map(WebSend2Friend source, Send2FriendBusiness destination = null)
        {
            // Web-to-business direction of the same fourteen-field copy.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A new business object is built only when none is supplied.
                destination = destination ?? new Send2FriendBusiness();


                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.CustomerGuid = source.CustomerGuid;

                destination.DateM = source.DateM;

                destination.Email = source.Email;

                destination.Family = source.Family;

                destination.Gender = source.Gender;

                destination.Ip = source.Ip;

                destination.Message = source.Message;

                destination.Mob = source.Mob;

                destination.Name = source.Name;

                destination.SmsId = source.SmsId;

                destination.SmsSt = source.SmsSt;

                destination.Type = source.Type;


            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Convert a sequence of items to a list.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">List to which the converted value will be assigned.
        /// This argument can be null, in which case a new list will be created.</param>
        public List<Send2FriendBusiness> MapList(IEnumerable<WebSend2Friend> source, List<Send2FriendBusiness> destination = null)
        {
            // Converts web referrals into business ones through the shared list utility.
            return MapperUtilities.MapList(source, this, destination);
        }
    }

}
