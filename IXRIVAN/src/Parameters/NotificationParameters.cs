/*
 * Holds the notification channel name as a shared constant.
 */
namespace IXRIVAN.Parameters
{
    class NotificationParameters
    {
        public static readonly string TelvebexChannel = "TelvebexPardaz";
    }
}
