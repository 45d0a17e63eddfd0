/*
 * Converts report generator records between the business type and the web type in both directions,
 * and copies one business record onto another. Each Map overload follows the same path: a null
 * source yields null; otherwise the given destination is reused or a new one is created, and each
 * listed property is assigned from the source in order. Failures are caught inside each Map and
 * logged through WebErrorLog, and the destination is returned as far as it got. Only the
 * business-to-business copy carries the DetList detail rows, through ReportGeneratorDetMapper. The
 * MapList overloads hand whole sequences to MapperUtilities, with this mapper doing the per-item
 * work.
 */
using System;
using System.Collections.Generic;
using PacketParser.Mapping;
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
	/// <summary>
	/// One class implements all three IItemMapper pairings, so a single instance can be handed to
	/// MapperUtilities.MapList for any of them; the source and destination types decide which Map
	/// overload the compiler binds.
	/// </summary>
	public class ReportGeneratorMapper : IItemMapper<Business.Accounting.ReportGeneratorBusiness, WebReportGenerator>, IItemMapper<Business.Accounting.ReportGeneratorBusiness, Business.Accounting.ReportGeneratorBusiness>, IItemMapper<WebReportGenerator, Business.Accounting.ReportGeneratorBusiness>
	{
		/// <summary>
		/// Shared instance created when the type is initialized; the private setter keeps outside
		/// code from replacing it, and the class has no fields of its own.
		/// </summary>
		public static ReportGeneratorMapper Instance { get; private set; } = new ReportGeneratorMapper();

		/// <summary>
		/// Business to web. With a supplied destination, that object is filled in place and the
		/// same reference is returned; without one, a new WebReportGenerator is built. DetList is
		/// not part of this copy.
		/// </summary>
		public WebReportGenerator Map(Business.Accounting.ReportGeneratorBusiness source, WebReportGenerator destination = null)
		{
			try
			{
				// A null source returns null even when a destination was supplied, and the
				// supplied object is not touched, so a caller that ignores the return value keeps
				// its old data.
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new WebReportGenerator();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.Title = (source.Title);
				destination.Description = (source.Description);
				destination.Rpt = (source.Rpt);
				destination.SqlQuery = (source.SqlQuery);
				destination.DateM1 = (source.DateM1);
				destination.DateM2 = (source.DateM2);
				destination.DateM = (source.DateM);
				destination.UGuid = (source.UGuid);
				destination.PrdGuid = (source.PrdGuid);
				destination.CodeS = (source.CodeS);
				destination.HGuid = (source.HGuid);
				destination.HType = (source.HType);
				destination.HTreeGuid = (source.HTreeGuid);
				destination.CusGroupGuid = (source.CusGroupGuid);
				destination.DepotGuid = (source.DepotGuid);
				destination.CodeG = (source.CodeG);
				destination.CodeHesab = (source.CodeHesab);
				destination.CodeKol = (source.CodeKol);
				destination.Serial = (source.Serial);
				destination.SelectedPrd = (source.SelectedPrd);
				destination.SelectedHesab = (source.SelectedHesab);
				destination.PriceD1 = (source.PriceD1);
				destination.PriceD2 = (source.PriceD2);
				destination.PriceC1 = (source.PriceC1);
				destination.PriceC2 = (source.PriceC2);
				destination.Price1 = (source.Price1);
				destination.Price2 = (source.Price2);
				destination.PrdgGroupGuid = (source.PrdgGroupGuid);
				destination.Percent = (source.Percent);
				destination.MoeinCode = (source.MoeinCode);
				destination.ShahrId = (source.ShahrId);
				destination.NahiyeId = (source.NahiyeId);
				destination.Asli = (source.Asli);
				destination.Faree = (source.Faree);
				destination.Num1 = (source.Num1);
				destination.Num2 = (source.Num2);
				destination.Numbers = (source.Numbers);
				destination.Logs = (source.Logs);
				destination.Desc = (source.Desc);

			}
			catch (Exception exp)
			{
				// Logged and swallowed. Properties assigned before the failing one stay set, later
				// ones keep their earlier values, and the caller gets the destination back with no
				// exception.
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		/// <summary>
		/// Business-to-business copy: Map(src, existing) returns existing with every field below
		/// overwritten, while Map(src) returns a new instance carrying the same values.
		/// </summary>
		public Business.Accounting.ReportGeneratorBusiness Map(Business.Accounting.ReportGeneratorBusiness source, Business.Accounting.ReportGeneratorBusiness destination = null)
		{
			try
			{
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new Business.Accounting.ReportGeneratorBusiness();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.Title = (source.Title);
				destination.Description = (source.Description);
				destination.Rpt = (source.Rpt);
				destination.SqlQuery = (source.SqlQuery);
				destination.DateM1 = (source.DateM1);
				destination.DateM2 = (source.DateM2);
				destination.DateM = (source.DateM);
				destination.UGuid = (source.UGuid);
				destination.PrdGuid = (source.PrdGuid);
				destination.CodeS = (source.CodeS);
				destination.HGuid = (source.HGuid);
				destination.HType = (source.HType);
				destination.HTreeGuid = (source.HTreeGuid);
				destination.CusGroupGuid = (source.CusGroupGuid);
				destination.DepotGuid = (source.DepotGuid);
				destination.CodeG = (source.CodeG);
				destination.CodeHesab = (source.CodeHesab);
				destination.CodeKol = (source.CodeKol);
				destination.Serial = (source.Serial);
				destination.SelectedPrd = (source.SelectedPrd);
				destination.SelectedHesab = (source.SelectedHesab);
				destination.PriceD1 = (source.PriceD1);
				destination.PriceD2 = (source.PriceD2);
				destination.PriceC1 = (source.PriceC1);
				destination.PriceC2 = (source.PriceC2);
				destination.Price1 = (source.Price1);
				destination.Price2 = (source.Price2);
				destination.PrdgGroupGuid = (source.PrdgGroupGuid);
				destination.Percent = (source.Percent);
				destination.MoeinCode = (source.MoeinCode);
				destination.ShahrId = (source.ShahrId);
				destination.NahiyeId = (source.NahiyeId);
				destination.Asli = (source.Asli);
				destination.Faree = (source.Faree);
				destination.Num1 = (source.Num1);
				destination.Num2 = (source.Num2);
				destination.Numbers = (source.Numbers);
				destination.Logs = (source.Logs);
				destination.Desc = (source.Desc);
				// DetList is the only nested member mapped here. Its rows go through
				// ReportGeneratorDetMapper into a new list rather than into the destination's
				// current DetList, so the destination ends up holding whatever list that call
				// returns.
				destination.DetList = (ReportGeneratorDetMapper.Instance.MapList(source?.DetList, new List<Business.Accounting.ReportGeneratorDetBusiness>()));


			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		/// <summary>
		/// Web to business. DetList is not assigned, so when an existing destination is passed its
		/// detail rows stay as they were.
		/// </summary>
		public Business.Accounting.ReportGeneratorBusiness Map(WebReportGenerator source, Business.Accounting.ReportGeneratorBusiness destination = null)
		{
			try
			{
				if (source == null)
				{
					destination = null;
					return destination;
				}

				destination = destination ?? new Business.Accounting.ReportGeneratorBusiness();
				destination.Guid = (source.Guid);
				destination.Modified = (source.Modified);
				destination.Title = (source.Title);
				destination.Description = (source.Description);
				destination.Rpt = (source.Rpt);
				destination.SqlQuery = (source.SqlQuery);
				destination.DateM1 = (source.DateM1);
				destination.DateM2 = (source.DateM2);
				destination.DateM = (source.DateM);
				destination.UGuid = (source.UGuid);
				destination.PrdGuid = (source.PrdGuid);
				destination.CodeS = (source.CodeS);
				destination.HGuid = (source.HGuid);
				destination.HType = (source.HType);
				destination.HTreeGuid = (source.HTreeGuid);
				destination.CusGroupGuid = (source.CusGroupGuid);
				destination.DepotGuid = (source.DepotGuid);
				destination.CodeG = (source.CodeG);
				destination.CodeHesab = (source.CodeHesab);
				destination.CodeKol = (source.CodeKol);
				destination.Serial = (source.Serial);
				destination.SelectedPrd = (source.SelectedPrd);
				destination.SelectedHesab = (source.SelectedHesab);
				destination.PriceD1 = (source.PriceD1);
				destination.PriceD2 = (source.PriceD2);
				destination.PriceC1 = (source.PriceC1);
				destination.PriceC2 = (source.PriceC2);
				destination.Price1 = (source.Price1);
				destination.Price2 = (source.Price2);
				destination.PrdgGroupGuid = (source.PrdgGroupGuid);
				destination.Percent = (source.Percent);
				destination.MoeinCode = (source.MoeinCode);
				destination.ShahrId = (source.ShahrId);
				destination.NahiyeId = (source.NahiyeId);
				destination.Asli = (source.Asli);
				destination.Faree = (source.Faree);
				destination.Num1 = (source.Num1);
				destination.Num2 = (source.Num2);
				destination.Numbers = (source.Numbers);
				destination.Logs = (source.Logs);
				destination.Desc = (source.Desc);

			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex: exp);
			}

			return destination;
		}

		/// <summary>
		/// Collection form of the business-to-web Map; generic inference on the element types
		/// selects which IItemMapper pairing MapperUtilities receives through this.
		/// </summary>
		public List<WebReportGenerator> MapList(IEnumerable<Business.Accounting.ReportGeneratorBusiness> source, List<WebReportGenerator> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}
		/// <summary>
		/// Collection form of the business-to-business copy, so each item's DetList is mapped as
		/// well.
		/// </summary>
		public List<Business.Accounting.ReportGeneratorBusiness> MapList(IEnumerable<Business.Accounting.ReportGeneratorBusiness> source, List<Business.Accounting.ReportGeneratorBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}
		/// <summary>
		/// Collection form of the web-to-business conversion; detail lists are not carried.
		/// </summary>
		public List<Business.Accounting.ReportGeneratorBusiness> MapList(IEnumerable<WebReportGenerator> source, List<Business.Accounting.ReportGeneratorBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}
	}
}
