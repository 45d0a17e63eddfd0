/*
 * Converts calling-line records between the business type and the web type in both directions, and
 * clones business records, all with the same nine-field copy. Each Map fills a passed destination
 * or creates one. Each MapList hands the sequence and this mapper to the shared list helper, and
 * the source and destination types given there match one of the three interfaces. The static
 * Instance holds no state, so one object can serve every caller.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Crm;
using EntityCache.Mapping;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Crm.Calling
{
    /// <summary>
    /// Implements the item-mapper interface three times, once per direction, so one class serves
    /// business-to-web, business-to-business and web-to-business.
    /// </summary>
    public class CallingLineMapper :
        IItemMapper<CallingLineBusiness,WebCallingLine>,
        IItemMapper<CallingLineBusiness,CallingLineBusiness>,
        IItemMapper<WebCallingLine,CallingLineBusiness>
    {

        /// <summary>
        /// A null source gives null. Otherwise Guid, Modified, the computer, device and line
        /// identifiers, Number, IsCo, CashierGuid and Status are written onto the target. An
        /// exception partway through is logged, not rethrown, and the partly written target is
        /// returned.
        /// </summary>
        public WebCallingLine Map(CallingLineBusiness source, WebCallingLine destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebCallingLine();
                destination.Guid = source.Guid;
			    destination.Modified = source.Modified;
			    destination.ComputerName = source.ComputerName;
			    destination.DeviceNumber = source.DeviceNumber;
			    destination.LineNumber = source.LineNumber;
			    destination.Number = source.Number;
			    destination.IsCo = source.IsCo;
			    destination.CashierGuid = source.CashierGuid;
			    destination.Status = source.Status;
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<WebCallingLine> MapList(IEnumerable<CallingLineBusiness> source, List<WebCallingLine> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }


        /// <summary>
        /// Copies the same nine fields as the web conversion, so a clone made here and a web object
        /// made from the same source carry matching values.
        /// </summary>
        public CallingLineBusiness Map(CallingLineBusiness source, CallingLineBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new CallingLineBusiness();
                destination.Guid = source.Guid;
			    destination.Modified = source.Modified;
			    destination.ComputerName = source.ComputerName;
			    destination.DeviceNumber = source.DeviceNumber;
			    destination.LineNumber = source.LineNumber;
			    destination.Number = source.Number;
			    destination.IsCo = source.IsCo;
			    destination.CashierGuid = source.CashierGuid;
			    destination.Status = source.Status;
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<CallingLineBusiness> MapList(IEnumerable<CallingLineBusiness> source, List<CallingLineBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }


        /// <summary>
        /// Reverse of the first overload. Because the three field lists are identical, a
        /// business-to-web-to-business round trip keeps all nine fields.
        /// </summary>
        public CallingLineBusiness Map(WebCallingLine source, CallingLineBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new CallingLineBusiness();
                destination.Guid = source.Guid;
			    destination.Modified = source.Modified;
			    destination.ComputerName = source.ComputerName;
			    destination.DeviceNumber = source.DeviceNumber;
			    destination.LineNumber = source.LineNumber;
			    destination.Number = source.Number;
			    destination.IsCo = source.IsCo;
			    destination.CashierGuid = source.CashierGuid;
			    destination.Status = source.Status;
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        /// <summary>
        /// A WebCallingLine source paired with a CallingLineBusiness list matches the
        /// web-to-business interface when this mapper is passed on.
        /// </summary>
        public List<CallingLineBusiness> MapList(IEnumerable<WebCallingLine> source, List<CallingLineBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public static CallingLineMapper Instance { get; private set; } = new CallingLineMapper();
    }
}
