/*
 * Maps resid status records, five properties each, between the business type and the web type and
 * from one business record to another. Every Map returns null for a null source. Otherwise it
 * fills the given or a new destination, logs any exception and returns the destination anyway.
 * Each MapList sits next to the Map it drives and delegates to MapperUtilities.
 */
using System;
using System.Collections.Generic;
using PacketParser.Mapping;
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
	/// <summary>
	/// One class implements the three pairings, so the shared Instance covers every direction.
	/// </summary>
	public class ResidStatusMapper : IItemMapper<Business.Accounting.ResidStatusBusiness, WebResidStatus>, IItemMapper<Business.Accounting.ResidStatusBusiness, Business.Accounting.ResidStatusBusiness>, IItemMapper<WebResidStatus, Business.Accounting.ResidStatusBusiness>
	{
		public static ResidStatusMapper Instance { get; private set; } = new ResidStatusMapper();

		/// <summary>
		/// Reuses the supplied destination when one is given, so the returned reference equals the
		/// argument; otherwise a new WebResidStatus is created.
		/// </summary>
		public WebResidStatus Map(Business.Accounting.ResidStatusBusiness source, WebResidStatus destination = null)
		{
			try
			{
				// Null in gives null out, whatever destination was passed; the supplied object is
				// left as it was.
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new WebResidStatus();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.Name = (source.Name);
				destination.Status = (source.Status);
				destination.Description = (source.Description);

			}
			catch (Exception exp)
			{
				// Swallowed after logging; a failure partway leaves earlier properties copied and
				// later ones unchanged.
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		/// <summary>
		/// Business-to-web list form; the element types pick the pairing MapperUtilities uses.
		/// </summary>
		public List<WebResidStatus> MapList(IEnumerable<Business.Accounting.ResidStatusBusiness> source, List<WebResidStatus> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}

		/// <summary>
		/// Copies the five status fields between two business instances, overwriting an existing
		/// one in place when it is supplied.
		/// </summary>
		public Business.Accounting.ResidStatusBusiness Map(Business.Accounting.ResidStatusBusiness source, Business.Accounting.ResidStatusBusiness destination = null)
		{
			try
			{
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new Business.Accounting.ResidStatusBusiness();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.Name = (source.Name);
				destination.Status = (source.Status);
				destination.Description = (source.Description);

			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		public List<Business.Accounting.ResidStatusBusiness> MapList(IEnumerable<Business.Accounting.ResidStatusBusiness> source, List<Business.Accounting.ResidStatusBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}

		/// <summary>
		/// Web-to-business counterpart of the first Map, with the same null and exception handling.
		/// </summary>
		public Business.Accounting.ResidStatusBusiness Map(WebResidStatus source, Business.Accounting.ResidStatusBusiness destination = null)
		{
			try
			{
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new Business.Accounting.ResidStatusBusiness();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.Name = (source.Name);
				destination.Status = (source.Status);
				destination.Description = (source.Description);

			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		public List<Business.Accounting.ResidStatusBusiness> MapList(IEnumerable<WebResidStatus> source, List<Business.Accounting.ResidStatusBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}
	}
}
