/*
 * Converts decimal price updates between the business entity and WebDecimalUpdates, and copies
 * business records into business records. Each update is tied to a decimal record by DecimalGuid
 * and carries a date and a price. All three directions copy the same five fields. Map returns null
 * on a null source; otherwise it fills the passed or a new destination and logs exceptions through
 * WebErrorLog instead of throwing. The list overloads delegate to MapperUtilities.MapList with
 * this mapper.
 */
using System;
using System.Collections.Generic;

using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
	// Instance
	public class DecimalUpdatedMapper
		: IItemMapper<Business.Accounting.DecimalUpdatesBusiness, WebDecimalUpdates>
		, IItemMapper<Business.Accounting.DecimalUpdatesBusiness, Business.Accounting.DecimalUpdatesBusiness>
		, IItemMapper<WebDecimalUpdates, Business.Accounting.DecimalUpdatesBusiness>
	{
		/// <summary>
		/// Shared instance; the mapper holds no fields.
		/// </summary>
		public static DecimalUpdatedMapper Instance { get; private set; } = new DecimalUpdatedMapper();


		// Single
		public Business.Accounting.DecimalUpdatesBusiness Map(WebDecimalUpdates source, Business.Accounting.DecimalUpdatesBusiness destination = null)
		{
			try
			{
				// A null source returns null; a destination passed in is not returned or changed.
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new Business.Accounting.DecimalUpdatesBusiness();

				// Copying DecimalGuid keeps the update attached to the same decimal record as the
				// source.
				destination.DecimalGuid = source.DecimalGuid;
				destination.DateM = source.DateM;
				destination.Price = source.Price;
				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			// Returned even after a logged exception, with only the fields assigned before the
			// failure.
			return destination;
		}

		public Business.Accounting.DecimalUpdatesBusiness Map(Business.Accounting.DecimalUpdatesBusiness source, Business.Accounting.DecimalUpdatesBusiness destination = null)
		{
			try
			{
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new Business.Accounting.DecimalUpdatesBusiness();

				destination.DecimalGuid = source.DecimalGuid;
				destination.DateM = source.DateM;
				destination.Price = source.Price;
				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			return destination;
		}

		/// <summary>
		/// Business to web copies the same five fields, so a round trip restores every one of them.
		/// </summary>
		public WebDecimalUpdates Map(Business.Accounting.DecimalUpdatesBusiness source, WebDecimalUpdates destination = null)
		{
			try
			{
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new WebDecimalUpdates();

				destination.DecimalGuid = source.DecimalGuid;
				destination.DateM = source.DateM;
				destination.Price = source.Price;
				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			return destination;
		}

		public List<Business.Accounting.DecimalUpdatesBusiness> MapList(IEnumerable<WebDecimalUpdates> source, List<Business.Accounting.DecimalUpdatesBusiness> destination = null)
			=> MapperUtilities.MapList(source, this, destination);

		public List<Business.Accounting.DecimalUpdatesBusiness> MapList(IEnumerable<Business.Accounting.DecimalUpdatesBusiness> source, List<Business.Accounting.DecimalUpdatesBusiness> destination = null)
			=> MapperUtilities.MapList(source, this, destination);

		/// <summary>
		/// Each list overload passes this mapper to MapperUtilities.MapList, picked by source item
		/// and destination list types.
		/// </summary>
		public List<WebDecimalUpdates> MapList(IEnumerable<Business.Accounting.DecimalUpdatesBusiness> source, List<WebDecimalUpdates> destination = null)
			=> MapperUtilities.MapList(source, this, destination);
	}
}
