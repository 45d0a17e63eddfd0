using System;
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// Three-way mapper for bank-account records. It copies five fields, kept identical across all
    /// directions.
    /// </summary>
    public class SuggestedBankMapper :
      IItemMapper <SuggestedBankBusiness , WebSuggestedBank> ,
      IItemMapper <SuggestedBankBusiness , SuggestedBankBusiness> ,
      IItemMapper <WebSuggestedBank , SuggestedBankBusiness>
    {

        /// <summary>
        /// Shared single instance. Mapping reads only its arguments and writes only the
        /// destination.
        /// </summary>
        public static SuggestedBankMapper Instance { get; private set; } = new SuggestedBankMapper();

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public WebSuggestedBank Map(SuggestedBankBusiness source, WebSuggestedBank destination = null)
        {
            // Failures are logged and not thrown, so the caller may receive a partly filled
            // record.
            try
            {
                // A null source returns null and ignores the destination argument.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Reuses the caller's destination when one is given, overwriting its fields.
                destination = destination ?? new WebSuggestedBank();


                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.ShobeCode = source.ShobeCode;

                destination.AccountNo = source.AccountNo;

                destination.BankName = source.BankName;


            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Convert a sequence of items to a list.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">List to which the converted value will be assigned.
        /// This argument can be null, in which case a new list will be created.</param>
        public List<WebSuggestedBank> MapList(IEnumerable<SuggestedBankBusiness> source, List<WebSuggestedBank> destination = null)
        {
            // Per-element mapping goes through the shared utility, using this instance.
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public SuggestedBankBusiness Map(SuggestedBankBusiness source, SuggestedBankBusiness destination = null)
        {
            // Business-to-business copy of the five bank fields.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A new object is made only when no destination was supplied.
                destination = destination ?? new SuggestedBankBusiness();


                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.ShobeCode = source.ShobeCode;

                destination.AccountNo = source.AccountNo;

                destination.BankName = source.BankName;


            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Convert a sequence of items to a list.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">List to which the converted value will be assigned.
        /// This argument can be null, in which case a new list will be created.</param>
        public List<SuggestedBankBusiness> MapList(IEnumerable<SuggestedBankBusiness> source, List<SuggestedBankBusiness> destination = null)
        {
            // Copies a list of business bank records through the shared utility.
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public SuggestedBankBusiness Map(WebSuggestedBank source, SuggestedBankBusiness destination = null)
        {
            // Web-to-business direction. It uses the same five fields and the same
            // log-and-continue error handling.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new SuggestedBankBusiness();


                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.ShobeCode = source.ShobeCode;

                destination.AccountNo = source.AccountNo;

                destination.BankName = source.BankName;


            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Convert a sequence of items to a list.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">List to which the converted value will be assigned.
        /// This argument can be null, in which case a new list will be created.</param>
        public List<SuggestedBankBusiness> MapList(IEnumerable<WebSuggestedBank> source, List<SuggestedBankBusiness> destination = null)
        {
            // Converts web bank records to business records through the shared utility.
            return MapperUtilities.MapList(source, this, destination);
        }
    }

}
