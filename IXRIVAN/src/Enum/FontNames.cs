/*
 * Three font names with implicit values 0 to 2; the default is Vazir.
 */
using System;

namespace IXRIVAN.Enum
{
    public enum FontNames
    {
        Vazir,
        VazirBold,
        Khandevane
    }
}
