/*
 * Converts decimal records between the business entity and WebDecimal, and copies business records
 * into business records. The records carry name, country, status, last update and last price,
 * among other fields. All three directions copy the same ten fields, so nothing listed is lost
 * either way. Each Map returns null on a null source, fills the given or a new destination, and
 * logs rather than throws. The MapList overloads hand list work to MapperUtilities.MapList with
 * this mapper.
 */
using System;
using System.Collections.Generic;

using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
	// Instance
	public class DecimalMapper
		: IItemMapper<Business.Accounting.DecimalBusiness, WebDecimal>
		, IItemMapper<Business.Accounting.DecimalBusiness, Business.Accounting.DecimalBusiness>
		, IItemMapper<WebDecimal, Business.Accounting.DecimalBusiness>
	{
		/// <summary>
		/// Shared instance; the class has no fields, so one object serves every caller.
		/// </summary>
		public static DecimalMapper Instance { get; private set; } = new DecimalMapper();


		// Single
		public Business.Accounting.DecimalBusiness Map(WebDecimal source, Business.Accounting.DecimalBusiness destination = null)
		{
			try
			{
				// A null source returns null and ignores any destination passed in.
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new Business.Accounting.DecimalBusiness();

				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
				destination.Name = source.Name;
				destination.Country = source.Country;
				destination.Description = source.Description;
				destination.Status = source.Status;
				destination.Abstract = source.Abstract;
				// Assignments run in order, so an exception logged below leaves later fields such
				// as LastPrice and IconIndex unset on the returned object.
				destination.LastUpdate = source.LastUpdate;
				destination.LastPrice = source.LastPrice;
				destination.IconIndex = source.IconIndex;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			return destination;
		}

		/// <summary>
		/// Business-to-business copy. On a reused destination every listed field is overwritten,
		/// while any other state of that object stays as it was.
		/// </summary>
		public Business.Accounting.DecimalBusiness Map(Business.Accounting.DecimalBusiness source, Business.Accounting.DecimalBusiness destination = null)
		{
			try
			{
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new Business.Accounting.DecimalBusiness();

				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
				destination.Name = source.Name;
				destination.Country = source.Country;
				destination.Description = source.Description;
				destination.Status = source.Status;
				destination.Abstract = source.Abstract;
				destination.LastUpdate = source.LastUpdate;
				destination.LastPrice = source.LastPrice;
				destination.IconIndex = source.IconIndex;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			return destination;
		}

		/// <summary>
		/// Business to web mirrors the web-to-business overload field for field, so mapping out and
		/// back restores all ten values.
		/// </summary>
		public WebDecimal Map(Business.Accounting.DecimalBusiness source, WebDecimal destination = null)
		{
			try
			{
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new WebDecimal();

				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
				destination.Name = source.Name;
				destination.Country = source.Country;
				destination.Description = source.Description;
				destination.Status = source.Status;
				destination.Abstract = source.Abstract;
				destination.LastUpdate = source.LastUpdate;
				destination.LastPrice = source.LastPrice;
				destination.IconIndex = source.IconIndex;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			return destination;
		}

		/// <summary>
		/// The overload is chosen by source item type and destination list type; each passes this
		/// mapper to MapperUtilities.MapList.
		/// </summary>
		public List<Business.Accounting.DecimalBusiness> MapList(IEnumerable<WebDecimal> source, List<Business.Accounting.DecimalBusiness> destination = null)
			=> MapperUtilities.MapList(source, this, destination);

		public List<Business.Accounting.DecimalBusiness> MapList(IEnumerable<Business.Accounting.DecimalBusiness> source, List<Business.Accounting.DecimalBusiness> destination = null)
			=> MapperUtilities.MapList(source, this, destination);

		public List<WebDecimal> MapList(IEnumerable<Business.Accounting.DecimalBusiness> source, List<WebDecimal> destination = null)
			=> MapperUtilities.MapList(source, this, destination);
	}
}
