using System;
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// Three-way mapper for document-link records. Only the two fields shown are copied, and every
    /// direction must keep them in step.
    /// </summary>
    public class TableRelationShipMapper :
      IItemMapper <TableRelationShipBusiness , WebTableRelationShip> ,
      IItemMapper <TableRelationShipBusiness , TableRelationShipBusiness> ,
      IItemMapper <WebTableRelationShip , TableRelationShipBusiness>
    {

        /// <summary>
        /// Shared single instance with no state kept between calls.
        /// </summary>
        public static TableRelationShipMapper Instance { get; private set; } = new TableRelationShipMapper();

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public WebTableRelationShip Map(TableRelationShipBusiness source, WebTableRelationShip destination = null)
        {
            // Any exception is logged and swallowed, and the destination is returned as it stands.
            try
            {
                // A null source gives null, even when a destination was passed in.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A supplied destination is updated in place, and only its two mapped fields
                // change.
                destination = destination ?? new WebTableRelationShip();


                destination.SanadGuid = source.SanadGuid;

                destination.SanadType = source.SanadType;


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
        public List<WebTableRelationShip> MapList(IEnumerable<TableRelationShipBusiness> source, List<WebTableRelationShip> destination = null)
        {
            // List conversion uses the shared utility with this mapper for each element.
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public TableRelationShipBusiness Map(TableRelationShipBusiness source, TableRelationShipBusiness destination = null)
        {
            // Business-to-business copy of the two link fields.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A new object is created only when the caller passed none.
                destination = destination ?? new TableRelationShipBusiness();


                destination.SanadGuid = source.SanadGuid;

                destination.SanadType = source.SanadType;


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
        public List<TableRelationShipBusiness> MapList(IEnumerable<TableRelationShipBusiness> source, List<TableRelationShipBusiness> destination = null)
        {
            // Copies a sequence of business links through the shared utility.
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public TableRelationShipBusiness Map(WebTableRelationShip source, TableRelationShipBusiness destination = null)
        {
            // Web-to-business direction. It uses the same two fields and logs failures instead of
            // throwing them.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new TableRelationShipBusiness();


                destination.SanadGuid = source.SanadGuid;

                destination.SanadType = source.SanadType;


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
        public List<TableRelationShipBusiness> MapList(IEnumerable<WebTableRelationShip> source, List<TableRelationShipBusiness> destination = null)
        {
            // Converts web links into business links through the shared list utility.
            return MapperUtilities.MapList(source, this, destination);
        }
    }

}
