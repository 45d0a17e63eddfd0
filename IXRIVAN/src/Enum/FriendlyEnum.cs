/*
 * Extension methods that turn visit tour status, visit detail status, send status and document
 * values into Persian labels for display. Each enum switch returns a fixed label for each listed
 * member. A value that is not listed gets the same label as Unknown, so none of these methods
 * throws on an unexpected value. Document values take their text from their own GetDisplay.
 */
using PacketParser;
using PacketParser.Entities;
using System;

namespace IXRIVAN.Enum
{
    public static class FriendlyEnum
    {
        public static string ToFriendly(this VisitTourStatus item)
        {
            switch (item)
            {
                case VisitTourStatus.Unknown:
                    return "نامشخص";
                case VisitTourStatus.FutureVisit:
                    return "تور آینده";
                case VisitTourStatus.VisitorStarted:
                    return "شروع ویزیتور";
                case VisitTourStatus.VisitorFinished:
                    return "پایان ویزیتور";
                case VisitTourStatus.AdminClosed:
                    return "بستن مدیریت";
                default:
                    return "نامشخص";

            }
        }
        /// <summary>
        /// Gives shorter labels than ToFriendly for the same tour statuses, with the same fallback
        /// for unlisted values.
        /// </summary>
        public static string ToFriendlyShort(this VisitTourStatus item)
        {
            switch (item)
            {
                case VisitTourStatus.Unknown:
                    return "نامشخص";
                case VisitTourStatus.FutureVisit:
                    return "آینده";
                case VisitTourStatus.VisitorStarted:
                    return "شروع";
                case VisitTourStatus.VisitorFinished:
                    return "پایان";
                case VisitTourStatus.AdminClosed:
                    return "بسته";
                default:
                    return "نامشخص";

            }
        }

        /// <summary>
        /// Other has its own label, while values outside the listed members fall through to the
        /// Unknown label, so the two stay distinct on screen.
        /// </summary>
        public static string ToFriendly(this VisitDetailStatus item)
        {
            switch (item)
            {
                case VisitDetailStatus.Unknown:
                    return "نامشخص";
                case VisitDetailStatus.Future:
                    return "شروع نشده";
                case VisitDetailStatus.Ordered:
                    return "فاکتور زده";
                case VisitDetailStatus.ReturnAgain:
                    return "مراجعه مجدد";
                case VisitDetailStatus.CustomerMoved:
                    return "جابجایی مشتری";
                case VisitDetailStatus.CustomerClosed:
                    return "تعطیل";
                case VisitDetailStatus.InventoryFull:
                    return "موجودی کافی";
                case VisitDetailStatus.Other:
                    return "سایر";
                default:
                    return "نامشخص";

            }
        }

        /// <summary>
        /// Unlike the other overloads, this one keeps no mapping of its own; the text comes from
        /// GetDisplay on the value.
        /// </summary>
        public static string ToFriendly(this Document item)
        {
            return item.GetDisplay();
        }

        /// <summary>
        /// No Unknown member is matched here, so any value outside the six listed cases gets the
        /// fallback label.
        /// </summary>
        public static string ToFriendly(this SendSt item)
        {
            switch (item)
            {
                case SendSt.Sending:
                    return "در حال ارسال";
                case SendSt.Sent:
                    return "ارسال شده";
                case SendSt.Delivered:
                    return "تحویل شده";
                case SendSt.Temporary:
                    return "موقت";
                case SendSt.TemporaryFailure:
                    return "خطای موقت";
                case SendSt.PermenantFailure:
                    return "خطای دائمی";
                default:
                    return "نامشخص";
            }
        }
    }
}
