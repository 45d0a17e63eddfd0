/*
 * Converts CRM notification records between the business entity and WebCrmNotification, and copies
 * business records into other business records. Each Map overload checks for a null source, fills
 * the supplied destination or a new one, and logs any exception instead of throwing it. The
 * MapList overloads pass this mapper to MapperUtilities.MapList for the per-item work. The web
 * side carries only Guid, Type and EventTime (plus Modified outward), so a round trip through
 * WebCrmNotification drops the call details.
 */
using System;
using System.Collections.Generic;

using PacketParser.Entities;
using PacketParser.Entities.Notification;
using PacketParser.Mapping;

using EntityCache.Mapping.BusinessMappers.Crm.Calling;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
	// Instance
	public class CrmNotificationMapper
		: IItemMapper<Business.Accounting.CrmNotificationBusiness, WebCrmNotification>
		, IItemMapper<Business.Accounting.CrmNotificationBusiness, Business.Accounting.CrmNotificationBusiness>
		, IItemMapper<WebCrmNotification, Business.Accounting.CrmNotificationBusiness>
	{
		/// <summary>
		/// Shared instance. The class has no fields, so one object can serve every caller;
		/// CallingLineMapper is reached the same way below.
		/// </summary>
		public static CrmNotificationMapper Instance { get; private set; } = new CrmNotificationMapper();


		// Single
		public WebCrmNotification Map(Business.Accounting.CrmNotificationBusiness source, WebCrmNotification destination = null)
		{
			try
			{
				// A null source yields null even when a destination was passed, and that
				// destination object is left untouched.
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new WebCrmNotification();

				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
				destination.Type = source.Type;
				destination.EventTime = source.EventTime;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			// If a copy step throws, the error is logged and the partly filled destination is
			// still returned.
			return destination;
		}

		/// <summary>
		/// Business-to-business copy of every field listed here. With only a source argument, a
		/// call fits this overload and the web one equally, so pass a typed destination to choose.
		/// </summary>
		public Business.Accounting.CrmNotificationBusiness Map(Business.Accounting.CrmNotificationBusiness source, Business.Accounting.CrmNotificationBusiness destination = null)
		{
			try
			{
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new Business.Accounting.CrmNotificationBusiness();

				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
				destination.Duration = source.Duration;
				destination.Type = source.Type;
				destination.EventTime = source.EventTime;
				destination.DialedNumber = source.DialedNumber;
				destination.IsIncoming = source.IsIncoming;
				destination.CallerIdNumber = source.CallerIdNumber;

				// Co is mapped into a fresh CallingLineBusiness instead of sharing the source's
				// object. When the source Co is null, a reused destination keeps its old Co.
				if (source?.Co != null)
					destination.Co = CallingLineMapper.Instance
						.Map(source?.Co, new Business.Crm.CallingLineBusiness());

				destination.Ordinal = source.Ordinal;
				destination.Ring = source.Ring;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			return destination;
		}

		/// <summary>
		/// Modified is not read from the web entity, so a new destination keeps its default and a
		/// reused one keeps its prior value.
		/// </summary>
		public Business.Accounting.CrmNotificationBusiness Map(WebCrmNotification source, Business.Accounting.CrmNotificationBusiness destination = null)
		{
			try
			{
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new Business.Accounting.CrmNotificationBusiness();

				destination.Guid = source.Guid;
				destination.Type = source.Type;
				destination.EventTime = source.EventTime;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			return destination;
		}

		/// <summary>
		/// Each list overload is picked by source item type and destination list type;
		/// MapperUtilities.MapList receives this mapper as the item mapper.
		/// </summary>
		public List<Business.Accounting.CrmNotificationBusiness> MapList(IEnumerable<Business.Accounting.CrmNotificationBusiness> source, List<Business.Accounting.CrmNotificationBusiness> destination = null)
			=> MapperUtilities.MapList(source, this, destination);


		public List<Business.Accounting.CrmNotificationBusiness> MapList(IEnumerable<WebCrmNotification> source, List<Business.Accounting.CrmNotificationBusiness> destination = null)
			=> MapperUtilities.MapList(source, this, destination);

		public List<WebCrmNotification> MapList(IEnumerable<Business.Accounting.CrmNotificationBusiness> source, List<WebCrmNotification> destination = null)
			=> MapperUtilities.MapList(source, this, destination);
	}
}
