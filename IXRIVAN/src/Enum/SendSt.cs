/*
 * Send states with explicit numbers 0 to 6, which fixes each state's integer so that reordering
 * members won't change it.
 */
using System;

namespace IXRIVAN.Enum
{
    public enum SendSt
    {
        Unknown = 0,
        Sending = 1,
        Sent = 2,
        Delivered = 3,
        Temporary = 4,
        TemporaryFailure = 5,
        PermenantFailure = 6
    }
}
