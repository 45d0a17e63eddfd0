/*
 * Copies AghsatMBusiness records to and from WebAghsatAshkhas, and from one AghsatMBusiness to
 * another. Each Map overload handles one pairing. A null source yields null. Otherwise the given
 * destination is filled in place, or a new one is created, and the same 37 properties are assigned
 * directly with no conversion. Each MapList overload hands a sequence to MapperUtilities.MapList
 * with this instance as the item mapper. The mapper holds no fields, so calls share no state
 * through the static Instance.
 */
using EntityCache.Business.Accounting.Aghsat;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers
{
    using PacketParser.Mapping;

	/// <summary>
	/// One instance serves all three pairings; which Map runs is decided at compile time by the
	/// declared types of the source and destination arguments.
	/// </summary>
	public class AghsatMMapper : IItemMapper<AghsatMBusiness, WebAghsatAshkhas>, IItemMapper<AghsatMBusiness, AghsatMBusiness>, IItemMapper<WebAghsatAshkhas, AghsatMBusiness>
	{
		/// <summary>
		/// Builds or updates a business object from a WebAghsatAshkhas; when a destination is
		/// passed, the result is that same object, changed in place.
		/// </summary>
		public AghsatMBusiness Map(WebAghsatAshkhas source, AghsatMBusiness destination = null)
		{
            try
            {
                // A null source returns null even when a destination was supplied; that
                // destination is left untouched, so callers that ignore the return value keep
                // their old object.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Only a missing destination causes allocation; reusing one keeps its identity for
                // callers that hold references to it.
                destination = destination ?? new AghsatMBusiness();

                // Properties are assigned straight across with no conversion or validation, so
                // reference-typed values end up shared between source and destination; a new
                // property on either type needs a line here and in the two other Map overloads to
                // stay in step.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Id2 = source.Id2;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.HType = source.HType;
                destination.Description = source.Description;
                destination.DateSarResid = source.DateSarResid;
                destination.Date = source.Date;
                destination.UserGuid = source.UserGuid;
                destination.ReceptionGuid = source.ReceptionGuid;
                destination.Price = source.Price;
                destination.ReceptionSum = source.ReceptionSum;
                destination.ReceptionDescription = source.ReceptionDescription;
                destination.Checked = source.Checked;
                destination.ReceptionId2 = source.ReceptionId2;
                destination.UserName = source.UserName;
                destination.FullCode = source.FullCode;
                destination.Code = source.Code;
                destination.FullName = source.FullName;
                destination.ReceptionSanadNo = source.ReceptionSanadNo;
                destination.ReceptionDateSh = source.ReceptionDateSh;
                destination.ReceptionDateM = source.ReceptionDateM;
                destination.DateSh = source.DateSh;
                destination.DateSarResidSh = source.DateSarResidSh;
                destination.TypePardakht = source.TypePardakht;
                destination.Mounth = source.Mounth;
                destination.Count = source.Count;
                destination.GuidGroup = source.GuidGroup;
                destination.PriceMande = source.PriceMande;
                destination.PriceSum = source.PriceSum;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
            }
            catch (System.Exception exception)
            {
                // Any exception during copying is logged and not rethrown; execution falls through
                // to return the destination as far as it was filled, so a caller can get a partly
                // copied object rather than an exception.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            // Reached on success and after a logged exception alike.
            return destination;
        }

		/// <summary>
		/// Copies one AghsatMBusiness onto another, or into a fresh instance when no destination is
		/// given, which yields a separate object with the same 37 property values; passing the same
		/// object as source and destination leaves it unchanged.
		/// </summary>
		public AghsatMBusiness Map(AghsatMBusiness source, AghsatMBusiness destination = null)
		{
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new AghsatMBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Id2 = source.Id2;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.HType = source.HType;
                destination.Description = source.Description;
                destination.DateSarResid = source.DateSarResid;
                destination.Date = source.Date;
                destination.UserGuid = source.UserGuid;
                destination.ReceptionGuid = source.ReceptionGuid;
                destination.Price = source.Price;
                destination.ReceptionSum = source.ReceptionSum;
                destination.ReceptionDescription = source.ReceptionDescription;
                destination.Checked = source.Checked;
                destination.ReceptionId2 = source.ReceptionId2;
                destination.UserName = source.UserName;
                destination.FullCode = source.FullCode;
                destination.Code = source.Code;
                destination.FullName = source.FullName;
                destination.ReceptionSanadNo = source.ReceptionSanadNo;
                destination.ReceptionDateSh = source.ReceptionDateSh;
                destination.ReceptionDateM = source.ReceptionDateM;
                destination.DateSh = source.DateSh;
                destination.DateSarResidSh = source.DateSarResidSh;
                destination.TypePardakht = source.TypePardakht;
                destination.Mounth = source.Mounth;
                destination.Count = source.Count;
                destination.GuidGroup = source.GuidGroup;
                destination.PriceMande = source.PriceMande;
                destination.PriceSum = source.PriceSum;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
            }
            catch (System.Exception exception)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

		/// <summary>
		/// Fills a WebAghsatAshkhas from the business object, using the same property list and the
		/// same null and exception handling as the other two overloads.
		/// </summary>
		public WebAghsatAshkhas Map(AghsatMBusiness source, WebAghsatAshkhas destination = null)
		{
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebAghsatAshkhas();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Id2 = source.Id2;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.HType = source.HType;
                destination.Description = source.Description;
                destination.DateSarResid = source.DateSarResid;
                destination.Date = source.Date;
                destination.UserGuid = source.UserGuid;
                destination.ReceptionGuid = source.ReceptionGuid;
                destination.Price = source.Price;
                destination.ReceptionSum = source.ReceptionSum;
                destination.ReceptionDescription = source.ReceptionDescription;
                destination.Checked = source.Checked;
                destination.ReceptionId2 = source.ReceptionId2;
                destination.UserName = source.UserName;
                destination.FullCode = source.FullCode;
                destination.Code = source.Code;
                destination.FullName = source.FullName;
                destination.ReceptionSanadNo = source.ReceptionSanadNo;
                destination.ReceptionDateSh = source.ReceptionDateSh;
                destination.ReceptionDateM = source.ReceptionDateM;
                destination.DateSh = source.DateSh;
                destination.DateSarResidSh = source.DateSarResidSh;
                destination.TypePardakht = source.TypePardakht;
                destination.Mounth = source.Mounth;
                destination.Count = source.Count;
                destination.GuidGroup = source.GuidGroup;
                destination.PriceMande = source.PriceMande;
                destination.PriceSum = source.PriceSum;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
            }
            catch (System.Exception exception)
            {
                // Errors here are logged the same way, so a failing copy returns a partly filled
                // WebAghsatAshkhas.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

		/// <summary>
		/// Converts a sequence of business objects to Web objects by handing the loop to
		/// MapperUtilities.MapList with this mapper; the optional list argument is passed through
		/// as given.
		/// </summary>
		public List<WebAghsatAshkhas> MapList(IEnumerable<AghsatMBusiness> source, List<WebAghsatAshkhas> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}

		/// <summary>
		/// Same delegation for business-to-business copies of a sequence.
		/// </summary>
		public List<AghsatMBusiness> MapList(IEnumerable<AghsatMBusiness> source, List<AghsatMBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}

		/// <summary>
		/// Same delegation for turning a sequence of WebAghsatAshkhas into business objects.
		/// </summary>
		public List<AghsatMBusiness> MapList(IEnumerable<WebAghsatAshkhas> source, List<AghsatMBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}

        /// <summary>
        /// Singleton Pattern
        /// </summary>
        public static AghsatMMapper Instance { get; private set; } = new AghsatMMapper();
	}
}
