/*
 * Copies call-log data in three directions: from a CallingLogBusiness to a WebCallingLog, from one
 * CallingLogBusiness to another, and from a WebCallingLog back to a CallingLogBusiness. Each Map
 * overload assigns the same 23 fields in the same order, the 17 call fields and then the 6
 * delivery and server-state fields, so a field added to one overload must be added to the other
 * two to keep round trips whole. Each MapList overload hands a whole sequence to
 * MapperUtilities.MapList and passes this mapper for the matching element types. The mapper keeps
 * no fields, so the single static Instance can serve every caller.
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
    /// Maps call logs; every overload copies the call fields plus the delivery and server-state
    /// fields, so a round trip through the web form keeps them.
    /// </summary>
    public class CallingLogMapper :
        IItemMapper<CallingLogBusiness,WebCallingLog>,
        IItemMapper<CallingLogBusiness,CallingLogBusiness>,
        IItemMapper<WebCallingLog,CallingLogBusiness>
    {

        /// <summary>
        /// Forward conversion to the web form, filling either the caller's WebCallingLog or a new
        /// one.
        /// </summary>
        public WebCallingLog Map(CallingLogBusiness source, WebCallingLog destination = null)
        {
            // The try covers both the null check and every setter, so any failing property is
            // caught below rather than passed to the caller.
            try
            {
                // A null source returns null, even if a destination was supplied.
                if (source == null)
                {
                    // Only the local parameter is set to null; a WebCallingLog the caller passed
                    // in is neither cleared nor changed.
                    destination = null;
                    return destination;
                }

                // When a destination is passed it is filled and returned as the same object;
                // otherwise a new WebCallingLog is made.
                destination = destination ?? new WebCallingLog();
                // Guid is copied first, so even a copy that fails later carries the source's
                // identity.
                destination.Guid = source.Guid;
			    destination.Modified = source.Modified;
			    destination.TicketGuid = source.TicketGuid;
			    destination.CallerIdNumber = source.CallerIdNumber;
			    destination.Rings = source.Rings;
			    destination.DialedNumber = source.DialedNumber;
			    // The pick-up, hang-up and call dates are copied as they stand; nothing here
			    // checks their order or computes one from another.
			    destination.PickUpDateM = source.PickUpDateM;
			    destination.HangUpDateM = source.HangUpDateM;
			    destination.DateM = source.DateM;
			    destination.CoGuid = source.CoGuid;
			    destination.ExGuid = source.ExGuid;
			    destination.Status = source.Status;
			    destination.IsIncoming = source.IsIncoming;
			    destination.IsCompleteCall = source.IsCompleteCall;
			    destination.Description = source.Description;
			    // DateSh is copied on its own, not derived from DateM, so the two stay in step
			    // only if the source keeps them in step.
			    destination.DateSh = source.DateSh;
			    // Version is copied unchanged; this mapper never raises it, so marking a change is
			    // left to the caller.
			    destination.Version = source.Version;
                // The delivery and server-state fields follow the call fields; an exception in any
                // earlier setter leaves them unset on the result.
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                // HostRefrenced is the last assignment, so a record that has it set came through
                // every setter above.
                destination.HostRefrenced = source.HostRefrenced;
                        
            }
            catch (Exception ex)
            {
				// The exception is logged and not rethrown; callers cannot tell a failed copy from
				// a full one by the return value.
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        /// <summary>
        /// For a null destination list, creating one is left to MapperUtilities.MapList; this
        /// method adds no logic of its own.
        /// </summary>
        public List<WebCallingLog> MapList(IEnumerable<CallingLogBusiness> source, List<WebCallingLog> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }


        /// <summary>
        /// A record-to-record copy, useful to clone a cached call log before changing it.
        /// </summary>
        public CallingLogBusiness Map(CallingLogBusiness source, CallingLogBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Every field is a plain assignment, so any reference-typed field ends up pointing
                // at the same object in both records and is not deep-copied.
                destination = destination ?? new CallingLogBusiness();
                destination.Guid = source.Guid;
			    destination.Modified = source.Modified;
			    destination.TicketGuid = source.TicketGuid;
			    destination.CallerIdNumber = source.CallerIdNumber;
			    destination.Rings = source.Rings;
			    destination.DialedNumber = source.DialedNumber;
			    destination.PickUpDateM = source.PickUpDateM;
			    destination.HangUpDateM = source.HangUpDateM;
			    destination.DateM = source.DateM;
			    destination.CoGuid = source.CoGuid;
			    destination.ExGuid = source.ExGuid;
			    destination.Status = source.Status;
			    destination.IsIncoming = source.IsIncoming;
			    destination.IsCompleteCall = source.IsCompleteCall;
			    destination.Description = source.Description;
			    destination.DateSh = source.DateSh;
			    destination.Version = source.Version;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                // This list matches the forward conversion line for line, so a record-to-record
                // copy and a trip through the web form give the same field values.
                destination.HostRefrenced = source.HostRefrenced;
                        
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<CallingLogBusiness> MapList(IEnumerable<CallingLogBusiness> source, List<CallingLogBusiness> destination = null)
        {
            // Same pattern as the other list overloads, with this mapper handling each
            // CallingLogBusiness element.
            return MapperUtilities.MapList(source, this, destination);
        }


        /// <summary>
        /// Reverse conversion; it reads the same fields the forward conversion writes.
        /// </summary>
        public CallingLogBusiness Map(WebCallingLog source, CallingLogBusiness destination = null)
        {
            try
            {
                // As in the forward conversion, a null WebCallingLog returns null and leaves any
                // passed CallingLogBusiness as it was.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Passing an existing cached record fills that object in place, so its other
                // holders see the new values at once.
                destination = destination ?? new CallingLogBusiness();
                destination.Guid = source.Guid;
			    destination.Modified = source.Modified;
			    destination.TicketGuid = source.TicketGuid;
			    destination.CallerIdNumber = source.CallerIdNumber;
			    destination.Rings = source.Rings;
			    destination.DialedNumber = source.DialedNumber;
			    destination.PickUpDateM = source.PickUpDateM;
			    destination.HangUpDateM = source.HangUpDateM;
			    destination.DateM = source.DateM;
			    destination.CoGuid = source.CoGuid;
			    destination.ExGuid = source.ExGuid;
			    destination.Status = source.Status;
			    destination.IsIncoming = source.IsIncoming;
			    destination.IsCompleteCall = source.IsCompleteCall;
			    destination.Description = source.Description;
			    destination.DateSh = source.DateSh;
			    destination.Version = source.Version;
                // The delivery and server-state fields are read back from the web form, so values
                // set or cleared there replace those on the business record.
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                        
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        /// <summary>
        /// Converts a list of web forms back to business records through the reverse Map overload
        /// of this mapper.
        /// </summary>
        public List<CallingLogBusiness> MapList(IEnumerable<WebCallingLog> source, List<CallingLogBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Shared, stateless instance.
        /// </summary>
        public static CallingLogMapper Instance { get; private set; } = new CallingLogMapper();
    }
}
