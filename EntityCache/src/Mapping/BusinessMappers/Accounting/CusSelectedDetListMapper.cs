/*
 * Converts selected detail-list rows between the business entity and WebCusSelectedDetList, and
 * copies business rows into other business rows. Every Map overload returns null for a null
 * source; otherwise it fills the supplied destination or a new one, and logs exceptions through
 * WebErrorLog instead of letting them escape. IsChecked is copied only from business to business,
 * so it never reaches or comes from the web entity. List mapping delegates to
 * MapperUtilities.MapList, and two of the list overloads are reachable only through the interface.
 */
using System;
using System.Collections.Generic;

using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
	// Instance
	public class CusSelectedDetListMapper
		: IItemMapper<Business.Accounting.CusSelectedDetListBusiness, WebCusSelectedDetList>
		, IItemMapper<Business.Accounting.CusSelectedDetListBusiness, Business.Accounting.CusSelectedDetListBusiness>
		, IItemMapper<WebCusSelectedDetList, Business.Accounting.CusSelectedDetListBusiness>
	{
		/// <summary>
		/// Single shared instance, which holds no state of its own.
		/// </summary>
		public static CusSelectedDetListMapper Instance { get; private set; } = new CusSelectedDetListMapper();


		// Single
		public WebCusSelectedDetList Map(Business.Accounting.CusSelectedDetListBusiness source, WebCusSelectedDetList destination = null)
		{
			try
			{
				// A null source returns null and discards the destination argument.
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new WebCusSelectedDetList();

				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
				destination.HGuid = source.HGuid;
				destination.HType = source.HType;
				destination.MasterGuid = source.MasterGuid;
				destination.Description = source.Description;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			// After a logged exception, the destination comes back with whatever fields were set
			// before the failure.
			return destination;
		}

		public Business.Accounting.CusSelectedDetListBusiness Map(Business.Accounting.CusSelectedDetListBusiness source, Business.Accounting.CusSelectedDetListBusiness destination = null)
		{
			try
			{
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new Business.Accounting.CusSelectedDetListBusiness();

				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
				destination.HGuid = source.HGuid;
				destination.HType = source.HType;
				destination.MasterGuid = source.MasterGuid;
				destination.Description = source.Description;
				// IsChecked exists only on the business side of this mapper; the web overloads
				// skip it.
				destination.IsChecked = source.IsChecked;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			return destination;
		}

		/// <summary>
		/// Explicit interface implementation. It is callable only through an IItemMapper reference
		/// of this type pair, not through a CusSelectedDetListMapper variable.
		/// </summary>
		List<Business.Accounting.CusSelectedDetListBusiness> IItemMapper<Business.Accounting.CusSelectedDetListBusiness, Business.Accounting.CusSelectedDetListBusiness>.MapList(IEnumerable<Business.Accounting.CusSelectedDetListBusiness> source, List<Business.Accounting.CusSelectedDetListBusiness> destination)
			=> MapperUtilities.MapList(source, this, destination);

		List<WebCusSelectedDetList> IItemMapper<Business.Accounting.CusSelectedDetListBusiness, WebCusSelectedDetList>.MapList(IEnumerable<Business.Accounting.CusSelectedDetListBusiness> source, List<WebCusSelectedDetList> destination)
			=> MapperUtilities.MapList(source, this, destination);

		/// <summary>
		/// Web to business copies the same six fields as the reverse direction. IsChecked keeps its
		/// default on a new destination, or its prior value on a reused one.
		/// </summary>
		public Business.Accounting.CusSelectedDetListBusiness Map(WebCusSelectedDetList source, Business.Accounting.CusSelectedDetListBusiness destination = null)
		{
			try
			{
				if (source == null) { destination = null; return destination; }
				destination = destination ?? new Business.Accounting.CusSelectedDetListBusiness();

				destination.Guid = source.Guid;
				destination.Modified = source.Modified;
				destination.HGuid = source.HGuid;
				destination.HType = source.HType;
				destination.MasterGuid = source.MasterGuid;
				destination.Description = source.Description;
			}
			catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

			return destination;
		}

		/// <summary>
		/// The only public list overload; the other two need a cast to their interface.
		/// </summary>
		public List<Business.Accounting.CusSelectedDetListBusiness> MapList(IEnumerable<WebCusSelectedDetList> source, List<Business.Accounting.CusSelectedDetListBusiness> destination = null)
			=> MapperUtilities.MapList(source, this, destination);
	}
}
