/*
 * Short login outcome codes. Values 0 to 18 carry PersianName labels, and undecorated codes
 * continue from 19 to 27. Many later names are aliases of earlier members, so several spellings of
 * one outcome compare equal and are indistinguishable once stored.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnLoginResult : short
    {
        [PersianName("نامشخص")]
        Unknown = 0,
        [PersianName("موفقیت")]
        Success = 1,
        [PersianName("منقضی شدن کاربر")]
        UserExpired = 2,
        [PersianName("منقضی شدن دپارتمان")]
        DepartmentExpired = 3,
        [PersianName("استفاده مشترک از یک کلید تبادل")]
        Duplicate = 4,
        [PersianName("خطای ورود نام کاربری یا کلمه عبور")]
        NotExists = 5,
        [PersianName("دپارتمان تایید نشده")]
        DepartmentNotVerified = 6,
        [PersianName("زمان لاگین از حداکثر تاخیر مجاز بیشتر شده")]
        TimeOut = 7,
        [PersianName("درخواست بیش از حد به سرور(بلاک شدن)")]
        RequestCountExceeded = 8,
        [PersianName("عدم تطابق")]
        SourceMismatch = 9,
        [PersianName("لغو درخواست")]
        LoginCanceled = 10,
        [PersianName("خطای ورود نام کاربری یا کلمه عبور مشتری")]
        CustomerNotExists = 11,
        [PersianName("عدم ارتباط کاربر وب سرویس به کاربر حسابداری")]
        AccountingUserNotAssigned = 12,
        [PersianName("کاربر حذف شده")]
        UserDeleted = 13,
        [PersianName("دپارتمان حذف شده")]
        DepartmentDeleted = 14,
        [PersianName("خطای داخلی سرور")]
        ServerError = 15,
        [PersianName("خطای داخلی کلاینت")]
        ClientError = 16,
        /// <summary>
        /// ApplicationError reuses 16, the value of ClientError, so the two compare equal and
        /// converting 16 back to a name may yield either.
        /// </summary>
        [PersianName("خطای داخلی برنامه")]
        ApplicationError = 16,
        [PersianName("عدم ارتباط با سرور")]
        ConnectFailed = 17,
        [PersianName("ثبت یک کلید تبادل برای از یک نرم افزار حسابداری")]
        DbGuidMisMatch = 18,
        /// <summary>
        /// From NotSet on, new values take 19 to 27 in order: NotSet, NoValidServers, Fail,
        /// Disconnected, Exception, NO_RESPONSE, PLATFORM, NOT_VALIDATED and
        /// NO_RESPONSE_WAIT_TIMEOUT, with aliases between them.
        /// </summary>
        NotSet = 19,
        /// <summary>
        /// Ok, LoggedIn, Valid and SUCCESSFUL all equal Success, 1, so a switch can use only one of
        /// them as a case label.
        /// </summary>
        Ok = Success,
        /// <summary>
        /// Aborted and Canceled both equal LoginCanceled, 10.
        /// </summary>
        Aborted = LoginCanceled,
        NoValidServers = 20,
        Fail = 21,
        /// <summary>
        /// Failed aliases Fail, 21.
        /// </summary>
        Failed = Fail,
        Disconnected = 22,
        LoggedIn = Success,
        Valid = Success,
        Exception = 23,
        Canceled = LoginCanceled,
        /// <summary>
        /// ExceptionOccured aliases Exception, 23.
        /// </summary>
        ExceptionOccured = Exception,
        SUCCESSFUL = Success,
        NO_RESPONSE = 24,
        PLATFORM = 25,
        /// <summary>
        /// O_DATE, DEP_DATE and UNKNOWN alias UserExpired 2, DepartmentExpired 3 and Unknown 0.
        /// </summary>
        O_DATE = UserExpired,
        DEP_DATE = DepartmentExpired,
        UNKNOWN = Unknown,
        NOT_VALIDATED = 26,
        NO_RESPONSE_WAIT_TIMEOUT = 27,
    }
}
