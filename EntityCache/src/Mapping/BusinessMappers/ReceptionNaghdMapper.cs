using System;
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// Maps one record shape three ways: business to web form, business to business, and web form
    /// to business. Every direction copies the same fields, so a field added to one method must be
    /// added to the other two.
    /// </summary>
    public class ReceptionNaghdMapper :
      IItemMapper <ReceptionNaghdBusiness , WebReceptionNaghd> ,
      IItemMapper <ReceptionNaghdBusiness , ReceptionNaghdBusiness> ,
      IItemMapper <WebReceptionNaghd , ReceptionNaghdBusiness>
    {

        /// <summary>
        /// One shared instance serves all callers. The class keeps no state between calls, so
        /// sharing it across threads adds no coupling beyond the records passed in.
        /// </summary>
        public static ReceptionNaghdMapper Instance { get; private set; } = new ReceptionNaghdMapper();

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public WebReceptionNaghd Map(ReceptionNaghdBusiness source, WebReceptionNaghd destination = null)
        {
            // Any exception while copying is logged and swallowed, so the caller gets back a
            // destination that may be only partly filled, never an exception.
            try
            {
                // A null source gives a null result even when a destination was passed in. The
                // caller's object is left untouched but is not returned.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A supplied destination is overwritten in place and returned, so the caller's
                // reference and the result are the same object.
                destination = destination ?? new WebReceptionNaghd();


                // Fields are copied one by one, in order. If an assignment throws, the ones before
                // it are already set and the ones after it keep their old values.
                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.DateM = source.DateM;

                destination.MasterGuid = source.MasterGuid;

                // Reference-typed values such as the description string are assigned, not cloned,
                // so both objects share the same instance.
                destination.Description = source.Description;

                destination.Price = source.Price;

                destination.TafsilGuid = source.TafsilGuid;

                destination.MoeinGuid = source.MoeinGuid;

                destination.DecimalGuid = source.DecimalGuid;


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
        public List<WebReceptionNaghd> MapList(IEnumerable<ReceptionNaghdBusiness> source, List<WebReceptionNaghd> destination = null)
        {
            // List mapping is handed to the shared utility, which uses this mapper's item Map for
            // each element.
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public ReceptionNaghdBusiness Map(ReceptionNaghdBusiness source, ReceptionNaghdBusiness destination = null)
        {
            // Business-to-business copy. Passing the same object as source and destination assigns
            // each field to itself and leaves it unchanged.
            try
            {
                // A null source returns null and ignores any destination that was passed in.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ReceptionNaghdBusiness();


                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.DateM = source.DateM;

                destination.MasterGuid = source.MasterGuid;

                destination.Description = source.Description;

                destination.Price = source.Price;

                destination.TafsilGuid = source.TafsilGuid;

                destination.MoeinGuid = source.MoeinGuid;

                destination.DecimalGuid = source.DecimalGuid;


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
        public List<ReceptionNaghdBusiness> MapList(IEnumerable<ReceptionNaghdBusiness> source, List<ReceptionNaghdBusiness> destination = null)
        {
            // Runs the business-to-business item copy over each element through the shared
            // utility.
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public ReceptionNaghdBusiness Map(WebReceptionNaghd source, ReceptionNaghdBusiness destination = null)
        {
            // Web-to-business direction. It copies the same nine fields as the other two methods,
            // and failures are logged rather than thrown.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ReceptionNaghdBusiness();


                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.DateM = source.DateM;

                destination.MasterGuid = source.MasterGuid;

                destination.Description = source.Description;

                destination.Price = source.Price;

                destination.TafsilGuid = source.TafsilGuid;

                destination.MoeinGuid = source.MoeinGuid;

                destination.DecimalGuid = source.DecimalGuid;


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
        public List<ReceptionNaghdBusiness> MapList(IEnumerable<WebReceptionNaghd> source, List<ReceptionNaghdBusiness> destination = null)
        {
            // Builds business records from web records through the shared list utility.
            return MapperUtilities.MapList(source, this, destination);
        }
    }

}
