/*
 * Copies customer registration data between CustomerRegister instances, which serve as both the
 * source and destination type of the mapper interface. Map copies each property into a supplied
 * object or a new one. MapList passes the sequence to the shared MapperUtilities helper, with this
 * instance as the mapper. No state is kept between calls.
 */
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities
{
    /// <summary>
    /// Customer registration data, including the verification codes that were sent and received.
    /// </summary>
    public class CustomerRegister : IItemMapper<CustomerRegister, CustomerRegister>
    {
        public Guid Guid { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public long Mobile { get; set; }
        public string SentVerificationCode { get; set; }
        public string ReciveVerificationCode { get; set; }
        public string Ip { get; set; }
        public string ConnectionGuid { get; set; }
        public short DepId { get; set; }
        public ENSource Source { get; set; }

        /// <summary>
        /// A null source gives null. Otherwise the values are copied into destination, or into a
        /// new object when none is given.
        /// </summary>
        public CustomerRegister Map(CustomerRegister source, CustomerRegister destination = null)
        {
            try
            {
                // Only the local parameter becomes null here, so an object the caller passed as
                // destination is left unchanged while the caller receives null.
                if (source == null) { destination = null; return destination; }
                // Reusing a supplied destination lets the caller fill an existing instance in
                // place.
                destination = destination ?? new CustomerRegister();
                destination.Guid = source.Guid;
                destination.UserName = source.UserName;
                destination.Email = source.Email;
                destination.Mobile = source.Mobile;
                destination.SentVerificationCode = source.SentVerificationCode;
                destination.ReciveVerificationCode = source.ReciveVerificationCode;
                destination.Ip = source.Ip;
                destination.ConnectionGuid = source.ConnectionGuid;
                destination.DepId = source.DepId;
                destination.Source = source.Source;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so control falls through to return
                // destination as it stands.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        public List<CustomerRegister> MapList(IEnumerable<CustomerRegister> source, List<CustomerRegister> destination = null)
        {
            // Any instance can act as the mapper here because its own property values are not
            // read.
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
