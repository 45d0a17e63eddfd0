/*
 * Maps sanad print records, seven properties each, between business and web types and from one
 * business record to another. Each Map returns null for null input. Otherwise it assigns the
 * properties onto the supplied destination or a new one, logging and swallowing any exception. The
 * three MapList methods delegate whole sequences to MapperUtilities, with this mapper handling
 * each item.
 */
using System;
using System.Collections.Generic;
using PacketParser.Mapping;
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
	/// <summary>
	/// Implementing all three pairings lets one shared Instance be passed to MapperUtilities for
	/// any direction.
	/// </summary>
	public class SanadPrintMapper : IItemMapper<Business.Accounting.SanadPrintBusiness, WebSanadPrint>, IItemMapper<Business.Accounting.SanadPrintBusiness, Business.Accounting.SanadPrintBusiness>, IItemMapper<WebSanadPrint, Business.Accounting.SanadPrintBusiness>
	{
		public static SanadPrintMapper Instance { get; private set; } = new SanadPrintMapper();

		/// <summary>
		/// Business to web. A supplied destination is filled in place and returned as the same
		/// reference; otherwise a new WebSanadPrint is created.
		/// </summary>
		public WebSanadPrint Map(Business.Accounting.SanadPrintBusiness source, WebSanadPrint destination = null)
		{
			try
			{
				// A null source returns null even when a destination was given, and that
				// destination keeps its previous values.
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new WebSanadPrint();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.Name = (source.Name);
				destination.Tel = (source.Tel);
				destination.Address = (source.Address);
				destination.Mob = (source.Mob);
				destination.DateM = (source.DateM);

			}
			catch (Exception exp)
			{
				// Not rethrown: properties set before the failure remain, later ones are left as
				// they were, and the destination is still returned.
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		/// <summary>
		/// Business-to-business copy; Map(src, existing) returns existing with all seven fields
		/// overwritten.
		/// </summary>
		public Business.Accounting.SanadPrintBusiness Map(Business.Accounting.SanadPrintBusiness source, Business.Accounting.SanadPrintBusiness destination = null)
		{
			try
			{
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new Business.Accounting.SanadPrintBusiness();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.Name = (source.Name);
				destination.Tel = (source.Tel);
				destination.Address = (source.Address);
				destination.Mob = (source.Mob);
				destination.DateM = (source.DateM);

			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		/// <summary>
		/// Web to business over the same seven properties.
		/// </summary>
		public Business.Accounting.SanadPrintBusiness Map(WebSanadPrint source, Business.Accounting.SanadPrintBusiness destination = null)
		{
			try
			{
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new Business.Accounting.SanadPrintBusiness();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.Name = (source.Name);
				destination.Tel = (source.Tel);
				destination.Address = (source.Address);
				destination.Mob = (source.Mob);
				destination.DateM = (source.DateM);

			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		/// <summary>
		/// The list overloads differ only by element types, which select through generic inference
		/// the Map that MapperUtilities uses per item.
		/// </summary>
		public List<Business.Accounting.SanadPrintBusiness> MapList(IEnumerable<Business.Accounting.SanadPrintBusiness> source, List<Business.Accounting.SanadPrintBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}
		public List<Business.Accounting.SanadPrintBusiness> MapList(IEnumerable<WebSanadPrint> source, List<Business.Accounting.SanadPrintBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}

		public List<WebSanadPrint> MapList(IEnumerable<Business.Accounting.SanadPrintBusiness> source, List<WebSanadPrint> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}
	}
}
