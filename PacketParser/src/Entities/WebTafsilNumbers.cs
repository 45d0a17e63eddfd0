/*
 * Parses a phone-style number into a Prefix, a local CalcedNumber and a Mobile flag, and copies
 * these between instances. The string constructor and the OriginalNumber setter both run
 * ProcessCallerIdNumber. That method strips non-digits, keeps the digit text, drops leading zeros
 * and a leading 98 on 12-digit input, then splits what remains. IsValid checks the stored digit
 * text against three accepted shapes. Map copies the fields across with a reparse in between, and
 * MapList hands list work to MapperUtilities with this instance as the mapper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Mapping;

namespace PacketParser.Entities
{
    public class WebTafsilNumbers : ITafsilNumbers, IItemMapper<WebTafsilNumbers, WebTafsilNumbers>
    {
        public Guid TafsilGuid { get; set; }

        /// <summary>
        /// Leaves every field at its default, so IsValid is false until a number is set.
        /// </summary>
        public WebTafsilNumbers()
        {
        }

        /// <summary>
        /// Accepts any text; non-digit characters are removed before parsing.
        /// </summary>
        public WebTafsilNumbers(string number)
        {
            ProcessCallerIdNumber(number);
        }

        /// <summary>
        /// Goes through the OriginalNumber setter, so the stored text is the long's digits with no
        /// leading zero.
        /// </summary>
        public WebTafsilNumbers(long number)
        {
            OriginalNumber = number;
        }

        /// <summary>
        /// Digit-only text that keeps leading zeros the long OriginalNumber loses. IsValid's third
        /// test relies on this to tell "012345678" from "12345678".
        /// </summary>
        private string _originalNumber;

        /// <summary>
        /// The getter reparses the stored text on every read. The setter stores value.ToString()
        /// and reparses it.
        /// </summary>
        public long OriginalNumber
        {
            get
            {
                return _originalNumber.ParseToLong();
            }
            set
            {
                _originalNumber = value.ToString();
                ProcessCallerIdNumber(_originalNumber);
            }
        }

        /// <summary>
        /// Prefix, Mobile and CalcedNumber are skipped by XML and JSON serialization. A
        /// deserialized instance gets them only if the serializer sets OriginalNumber, whose setter
        /// recomputes them.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public short Prefix { get;private set; }
        [XmlIgnore]
        [JsonIgnore]
        public bool Mobile { get; private set; }
        [XmlIgnore]
        [JsonIgnore]
        public long CalcedNumber { get; private set; }
        [XmlIgnore]
        [JsonIgnore]
        public bool IsValid
        {
            get
            {
                if (string.IsNullOrEmpty(_originalNumber))
                {
                    return false;
                }
                // Three shapes are valid: anything parsed as mobile; a value from 1000000000 to
                // 9999999999; or text not starting with 0 whose value is above 10000000 and at
                // most 99999999. For example, "02112345678" parses to 2112345678, which is in the
                // ten-digit range and so is valid, and "12345678" passes the third test.
                if (!Mobile && !(OriginalNumber >= 1000000000 && OriginalNumber <= 9999999999) &&
                    !(!_originalNumber.StartsWith("0") && OriginalNumber > 10000000 && OriginalNumber <= 99999999))
                {
                    return false;
                }

                return true;
            }
        }
        public string Title { get; set; }
        private void ProcessCallerIdNumber(string calleIdNumber)
        {
            try
            {
                calleIdNumber = calleIdNumber.RemoveNoNumbers("");
                _originalNumber = calleIdNumber;

                // Every leading zero is stripped, so "0021..." and "21..." reach the checks below
                // in the same form.
                while (calleIdNumber.StartsWith("0"))
                {
                    calleIdNumber = calleIdNumber.Substring(1, calleIdNumber.Length - 1);
                }

                // Only a 12-digit string starting with 98 loses its first two digits. For example,
                // "989121234567" becomes "9121234567", which the next branch treats as mobile.
                if (calleIdNumber.Length == 12 && calleIdNumber.StartsWith("98"))
                {
                    calleIdNumber = calleIdNumber.Substring(2, calleIdNumber.Length - 2);
                }

                // Seven digits or fewer are taken whole with no prefix. For example, "1234567"
                // gives CalcedNumber 1234567 and Prefix 0, and empty text also lands in this
                // branch.
                if (calleIdNumber.Length <= 7)
                {
                    Prefix = 0;
                    CalcedNumber = calleIdNumber.ParseToLong();
                    Mobile = false;
                }
                else if (calleIdNumber.Length == 10 && calleIdNumber.Substring(0, 1) == "9")
                {
                    // Ten digits beginning with 9 are kept whole and flagged Mobile.
                    CalcedNumber = calleIdNumber.ParseToLong();
                    Prefix = 0;
                    Mobile = true;
                }
                else
                {
                    // Any other input keeps its last eight digits as CalcedNumber and turns the
                    // digits before them into Prefix. For example, "2112345678" gives CalcedNumber
                    // 12345678 and Prefix 21.
                    CalcedNumber = calleIdNumber.Substring(calleIdNumber.Length - 8, 8).ParseToLong();
                    Prefix = calleIdNumber.Substring(0, calleIdNumber.Length - 8).ParseToShort();
                    Mobile = false;
                }
            }
            catch (Exception ex)
            {
                // The error is logged together with the input text and not rethrown, so the fields
                // may be left partly updated.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "data:" + calleIdNumber);
            }
        }

        #region Implementation of IMapper<in WebTafsilNumbers,WebTafsilNumbers>

        public WebTafsilNumbers Map(WebTafsilNumbers source, WebTafsilNumbers destination = null)
        {
            try
            {
                // A null source returns null and leaves any destination the caller passed
                // unchanged.
                if (source == null)
                {
                    destination = default(WebTafsilNumbers);
                    return destination;
                }

                destination = destination ?? new WebTafsilNumbers();
                // Setting OriginalNumber reparses and rewrites the fields before they are copied
                // over; the text is copied after it so its leading zeros are kept.
                destination.TafsilGuid = source.TafsilGuid;
                destination.OriginalNumber = source.OriginalNumber;
                destination._originalNumber = source._originalNumber;
                destination.Prefix = source.Prefix;
                destination.Mobile = source.Mobile;
                destination.CalcedNumber = source.CalcedNumber;
                destination.Title = source.Title;

            }
            catch (Exception ex)
            {
                // The error is logged, and whatever was copied into destination so far is still
                // returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        #endregion

        #region Implementation of IMapper<WebTafsilNumbers,WebTafsilNumbers>

        /// <summary>
        /// Passes this instance as the per-item mapper, so each element goes through Map above.
        /// </summary>
        public List<WebTafsilNumbers> MapList(IEnumerable<WebTafsilNumbers> source, List<WebTafsilNumbers> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion
    }
}
