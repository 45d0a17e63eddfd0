/*
 * Copies check records from business objects to web objects, from web objects to business objects,
 * and from one business object to another, through three Map overloads that share one property
 * list. The business-to-business overload also carries IsChecked. Each Map returns null for a null
 * source, otherwise fills the destination it is given or a new one, and on an exception it logs
 * the error and returns the partly built object. MapList overloads pass sequences with this mapper
 * to MapperUtilities.MapList, and callers share the single Instance.
 */
using PacketParser;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class ViewCheckShMapper :
        IItemMapper<ViewCheckShBusiness, WebViewCheckSh>,
        IItemMapper<ViewCheckShBusiness, ViewCheckShBusiness>,
        IItemMapper<WebViewCheckSh, ViewCheckShBusiness>
    {
        /// <summary>
        /// The class keeps no per-call state, so one instance made when the type is initialized
        /// serves all callers; the private setter stops outside code from replacing it.
        /// </summary>
        public static ViewCheckShMapper Instance { get; private set; } = new ViewCheckShMapper();

        /// <summary>
        /// A null source returns null even when a destination is given; the given destination is
        /// left as it was. DateSarresid and DateSarresidM are copied as two separate values, so
        /// this method never derives one from the other.
        /// </summary>
        public WebViewCheckSh Map(ViewCheckShBusiness source, WebViewCheckSh destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebViewCheckSh();
                destination.Guid = source.Guid;
                destination.Number = source.Number;
                destination.Price = source.Price;
                destination.Status = source.Status;
                destination.DateSarresid = source.DateSarresid;
                destination.BankName = source.BankName;
                destination.ST = source.ST;
                destination.CustomerFullName = source.CustomerFullName;
                destination.PardakhtDate = source.PardakhtDate;
                destination.IDSanad = source.IDSanad;
                destination.GuidSanad = source.GuidSanad;
                destination.Aval2re = source.Aval2re;
                destination.DateSarresidM = source.DateSarresidM;
                destination.PardakhtDesc = source.PardakhtDesc;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown. If a setter fails midway, say at BankName,
                // then Guid through DateSarresid hold new values and the remaining properties keep
                // their old ones.
                ex.StartLog();
            }
            return destination;
        }

        /// <summary>
        /// The element types of source and destination pick this business-to-web pairing; the list
        /// itself is handled by MapperUtilities.MapList.
        /// </summary>
        public List<WebViewCheckSh> MapList(IEnumerable<ViewCheckShBusiness> source, List<WebViewCheckSh> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This is the same copy as the web directions, with IsChecked added, so duplicating a
        /// business record into another keeps its checked state. The copy is shallow, done by
        /// direct assignment.
        /// </summary>
        public ViewCheckShBusiness Map(ViewCheckShBusiness source, ViewCheckShBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ViewCheckShBusiness();
                destination.Guid = source.Guid;
                destination.Number = source.Number;
                destination.Price = source.Price;
                destination.Status = source.Status;
                destination.DateSarresid = source.DateSarresid;
                destination.BankName = source.BankName;
                destination.ST = source.ST;
                destination.CustomerFullName = source.CustomerFullName;
                destination.PardakhtDate = source.PardakhtDate;
                destination.IDSanad = source.IDSanad;
                destination.GuidSanad = source.GuidSanad;
                destination.Aval2re = source.Aval2re;
                destination.DateSarresidM = source.DateSarresidM;
                destination.PardakhtDesc = source.PardakhtDesc;
                destination.Modified = source.Modified;
                destination.IsChecked = source.IsChecked;
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            return destination;
        }

        public List<ViewCheckShBusiness> MapList(IEnumerable<ViewCheckShBusiness> source, List<ViewCheckShBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// IsChecked is not touched here. A fresh destination gets the type's default, and a reused
        /// one keeps its prior value: a reused record with IsChecked true stays true after the web
        /// values are copied in.
        /// </summary>
        public ViewCheckShBusiness Map(WebViewCheckSh source, ViewCheckShBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ViewCheckShBusiness();
                destination.Guid = source.Guid;
                destination.Number = source.Number;
                destination.Price = source.Price;
                destination.Status = source.Status;
                destination.DateSarresid = source.DateSarresid;
                destination.BankName = source.BankName;
                destination.ST = source.ST;
                destination.CustomerFullName = source.CustomerFullName;
                destination.PardakhtDate = source.PardakhtDate;
                destination.IDSanad = source.IDSanad;
                destination.GuidSanad = source.GuidSanad;
                destination.Aval2re = source.Aval2re;
                destination.DateSarresidM = source.DateSarresidM;
                destination.PardakhtDesc = source.PardakhtDesc;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // The partly filled destination is returned after logging, so callers cannot tell
                // a failed copy from a complete one by the return value alone.
                ex.StartLog();
            }
            return destination;
        }

        /// <summary>
        /// This overload is chosen by the web element type of source; every item goes through the
        /// Map overload above, so IsChecked is not set from the web data.
        /// </summary>
        public List<ViewCheckShBusiness> MapList(IEnumerable<WebViewCheckSh> source, List<ViewCheckShBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
