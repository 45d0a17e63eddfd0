/*
 * Maps report generator parameter rows between ReportGeneratorDetBusiness and
 * WebReportGeneratorDet. Each of the three Map overloads copies Guid, Modified, RepGuid,
 * ParameterName, Order and Status, into the given destination or into a new object. The MapList
 * overloads run those same per-item copies over sequences through MapperUtilities.MapList. Callers
 * use the one static Instance; the mapper carries no state between calls.
 */
using System;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class ReportGeneratorDetMapper: IItemMapper<ReportGeneratorDetBusiness, WebReportGeneratorDet>, IItemMapper<ReportGeneratorDetBusiness, ReportGeneratorDetBusiness>, IItemMapper<WebReportGeneratorDet, ReportGeneratorDetBusiness>
    {
        /// <summary>
        /// Initialised once by the static initializer and shared; only this class can assign it.
        /// </summary>
        public static ReportGeneratorDetMapper Instance { get; private set; } = new ReportGeneratorDetMapper();
        /// <summary>
        /// نگاشت از موجودیت کسب و کار به موجویت نت نگاشت به قدمت
        /// </summary>
        public WebReportGeneratorDet Map(ReportGeneratorDetBusiness source, WebReportGeneratorDet destination = null)
        {
            // A failure during the copy is logged through WebErrorLog.ErrorLogInstance.StartLog
            // and not rethrown. The method then returns destination in whatever state it reached.
            try
            {
            // Returns null for a null source, leaving any supplied destination as it was.
            if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // When the caller passes a destination, that same object is overwritten and
                // returned; otherwise a new WebReportGeneratorDet is created.
                destination = destination ?? new WebReportGeneratorDet();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.RepGuid = source.RepGuid;
                destination.ParameterName = source.ParameterName;
                // Order is copied as given; the mapper neither renumbers rows nor checks for gaps
                // or duplicates, which stays with whoever builds the list.
                destination.Order = source.Order;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Business-to-business copy. A call with only a ReportGeneratorDetBusiness argument is
        /// ambiguous with the overload above, so a typed destination must be passed.
        /// </summary>
        public ReportGeneratorDetBusiness Map(ReportGeneratorDetBusiness source, ReportGeneratorDetBusiness destination = null)
        {
            try
            {
            if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ReportGeneratorDetBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.RepGuid = source.RepGuid;
                destination.ParameterName = source.ParameterName;
                destination.Order = source.Order;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Web-to-business direction, assigning the same six properties, RepGuid included, so a row
        /// keeps its link to its report.
        /// </summary>
        public ReportGeneratorDetBusiness Map(WebReportGeneratorDet source, ReportGeneratorDetBusiness destination = null)
        {
            try
            {
            if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ReportGeneratorDetBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.RepGuid = source.RepGuid;
                destination.ParameterName = source.ParameterName;
                destination.Order = source.Order;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }
        
        /// <summary>
        /// Passes this mapper to MapperUtilities.MapList; the list types decide that the
        /// business-to-web Map runs for each item.
        /// </summary>
        public List<WebReportGeneratorDet> MapList(IEnumerable<ReportGeneratorDetBusiness> source, List<WebReportGeneratorDet> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Shares its source type with the overload above, so the destination argument, a list or a
        /// typed null, decides which one the compiler uses.
        /// </summary>
        public List<ReportGeneratorDetBusiness> MapList(IEnumerable<ReportGeneratorDetBusiness> source, List<ReportGeneratorDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<ReportGeneratorDetBusiness> MapList(IEnumerable<WebReportGeneratorDet> source, List<ReportGeneratorDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
