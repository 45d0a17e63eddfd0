/*
 * Converts selected customer records between the business entity and WebCusSelected, and copies
 * business records into business records. All three directions move the same seven fields, so a
 * round trip keeps each of them. Each Map returns null for a null source, reuses a passed
 * destination or creates one, and logs exceptions instead of throwing. The MapList overloads pass
 * this mapper to MapperUtilities.MapList.
 */
using System;
using System.Collections.Generic;

using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
	// Instance
	public class CusSelectedMapper
		: IItemMapper<Business.Accounting.CusSelectedBusiness, WebCusSelected>
		, IItemMapper<Business.Accounting.CusSelectedBusiness, Business.Accounting.CusSelectedBusiness>
		, IItemMapper<WebCusSelected, Business.Accounting.CusSelectedBusiness>
	{
		/// <summary>
		/// Shared instance; the mapper keeps no fields, so one object serves all callers.
		/// </summary>
		public static CusSelectedMapper Instance { get; private set; } = new CusSelectedMapper();


		// Single
		public WebCusSelected Map(Business.Accounting.CusSelectedBusiness source, WebCusSelected destination = null)
		{
			try
			{
				// A null source gives null no matter what destination was passed.
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new WebCusSelected();

				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
				destination.Code = source.Code;
				destination.Title = source.Title;
				destination.Type = source.Type;
				destination.UGuid = source.UGuid;
				destination.Description = source.Description;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			// Returned even after a logged exception, possibly with only some fields set.
			return destination;
		}

		public Business.Accounting.CusSelectedBusiness Map(WebCusSelected source, Business.Accounting.CusSelectedBusiness destination = null)
		{
			try
			{
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new Business.Accounting.CusSelectedBusiness();

				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
				destination.Code = source.Code;
				destination.Title = source.Title;
				destination.Type = source.Type;
				destination.UGuid = source.UGuid;
				destination.Description = source.Description;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			return destination;
		}

		/// <summary>
		/// Map(source) with a business source fits both this overload and the web one, so callers
		/// pass a typed destination to choose.
		/// </summary>
		public Business.Accounting.CusSelectedBusiness Map(Business.Accounting.CusSelectedBusiness source, Business.Accounting.CusSelectedBusiness destination = null)
		{
			try
			{
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new Business.Accounting.CusSelectedBusiness();

				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
				destination.Code = source.Code;
				destination.Title = source.Title;
				destination.Type = source.Type;
				destination.UGuid = source.UGuid;
				destination.Description = source.Description;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			return destination;
		}

		/// <summary>
		/// Two public overloads share the business source type and differ only in destination list
		/// type. A call that omits the destination or passes an untyped null cannot choose between
		/// them.
		/// </summary>
		public List<WebCusSelected> MapList(IEnumerable<Business.Accounting.CusSelectedBusiness> source, List<WebCusSelected> destination = null)
			=> MapperUtilities.MapList(source, this, destination);

		public List<Business.Accounting.CusSelectedBusiness> MapList(IEnumerable<WebCusSelected> source, List<Business.Accounting.CusSelectedBusiness> destination = null)
			=> MapperUtilities.MapList(source, this, destination);

		public List<Business.Accounting.CusSelectedBusiness> MapList(IEnumerable<Business.Accounting.CusSelectedBusiness> source, List<Business.Accounting.CusSelectedBusiness> destination = null)
			=> MapperUtilities.MapList(source, this, destination);
	}
}
