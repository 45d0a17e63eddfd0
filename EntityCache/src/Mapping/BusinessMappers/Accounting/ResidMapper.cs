/*
 * Moves resid records between the business type and the web type, and copies one business record
 * onto another, using the same twenty-one properties in all three directions. Each Map returns
 * null for a null source; otherwise it fills the supplied destination or a new one field by field,
 * logging and swallowing any exception. The three MapList methods pass whole sequences to
 * MapperUtilities, with this instance as the per-item mapper.
 */
using System;
using System.Collections.Generic;
using PacketParser.Mapping;
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
	/// <summary>
	/// Implements all three IItemMapper pairings on one class, so the single Instance can serve
	/// every direction.
	/// </summary>
	public class ResidMapper : IItemMapper<Business.Accounting.ResidBusiness, WebResid>, IItemMapper<Business.Accounting.ResidBusiness, Business.Accounting.ResidBusiness>, IItemMapper<WebResid, Business.Accounting.ResidBusiness>
	{
		/// <summary>
		/// Created at type initialization; only this class can reassign it.
		/// </summary>
		public static ResidMapper Instance { get; private set; } = new ResidMapper();

		/// <summary>
		/// Business to web. With a supplied destination, the same object is returned after its
		/// fields are overwritten; without one, a new WebResid is built.
		/// </summary>
		public WebResid Map(Business.Accounting.ResidBusiness source, WebResid destination = null)
		{
			try
			{
				// A null source returns null and leaves any supplied destination unchanged.
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new WebResid();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.ID2 = (source.ID2);
				destination.DateM = (source.DateM);
				destination.Description = (source.Description);
				destination.Date1 = (source.Date1);
				destination.Date2 = (source.Date2);
				destination.GuidVahed = (source.GuidVahed);
				destination.State = (source.State);
				destination.Price = (source.Price);
				destination.Qt = (source.Qt);
				destination.Beyane = (source.Beyane);
				destination.Mandeh = (source.Mandeh);
				destination.PrdGuid = (source.PrdGuid);
				destination.PrdModel = (source.PrdModel);
				destination.PrdColor = (source.PrdColor);
				destination.PrdSerial = (source.PrdSerial);
				destination.TafsilGuid = (source.TafsilGuid);
				destination.HType = (source.HType);
				destination.Problems = (source.Problems);
				destination.Darkhast = (source.Darkhast);

			}
			catch (Exception exp)
			{
				// Logged, not rethrown. Properties assigned before the failing one stay set, the
				// rest keep their earlier values, and the caller still receives the destination.
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		/// <summary>
		/// Business-to-business copy: Map(src, existing) overwrites existing in place and returns
		/// it, while Map(src) yields a new instance with the same field values.
		/// </summary>
		public Business.Accounting.ResidBusiness Map(Business.Accounting.ResidBusiness source, Business.Accounting.ResidBusiness destination = null)
		{
			try
			{
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new Business.Accounting.ResidBusiness();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.ID2 = (source.ID2);
				destination.DateM = (source.DateM);
				destination.Description = (source.Description);
				destination.Date1 = (source.Date1);
				destination.Date2 = (source.Date2);
				destination.GuidVahed = (source.GuidVahed);
				destination.State = (source.State);
				destination.Price = (source.Price);
				destination.Qt = (source.Qt);
				destination.Beyane = (source.Beyane);
				destination.Mandeh = (source.Mandeh);
				destination.PrdGuid = (source.PrdGuid);
				destination.PrdModel = (source.PrdModel);
				destination.PrdColor = (source.PrdColor);
				destination.PrdSerial = (source.PrdSerial);
				destination.TafsilGuid = (source.TafsilGuid);
				destination.HType = (source.HType);
				destination.Problems = (source.Problems);
				destination.Darkhast = (source.Darkhast);

			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		/// <summary>
		/// Web to business, the reverse of the first Map, over the same property list.
		/// </summary>
		public Business.Accounting.ResidBusiness Map(WebResid source, Business.Accounting.ResidBusiness destination = null)
		{
			try
			{
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new Business.Accounting.ResidBusiness();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.ID2 = (source.ID2);
				destination.DateM = (source.DateM);
				destination.Description = (source.Description);
				destination.Date1 = (source.Date1);
				destination.Date2 = (source.Date2);
				destination.GuidVahed = (source.GuidVahed);
				destination.State = (source.State);
				destination.Price = (source.Price);
				destination.Qt = (source.Qt);
				destination.Beyane = (source.Beyane);
				destination.Mandeh = (source.Mandeh);
				destination.PrdGuid = (source.PrdGuid);
				destination.PrdModel = (source.PrdModel);
				destination.PrdColor = (source.PrdColor);
				destination.PrdSerial = (source.PrdSerial);
				destination.TafsilGuid = (source.TafsilGuid);
				destination.HType = (source.HType);
				destination.Problems = (source.Problems);
				destination.Darkhast = (source.Darkhast);

			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		/// <summary>
		/// The MapList overloads differ only by element types, which decide through generic
		/// inference which IItemMapper pairing MapperUtilities is given.
		/// </summary>
		public List<WebResid> MapList(IEnumerable<Business.Accounting.ResidBusiness> source, List<WebResid> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}
		public List<Business.Accounting.ResidBusiness> MapList(IEnumerable<Business.Accounting.ResidBusiness> source, List<Business.Accounting.ResidBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}
		public List<Business.Accounting.ResidBusiness> MapList(IEnumerable<WebResid> source, List<Business.Accounting.ResidBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}
	}
}
