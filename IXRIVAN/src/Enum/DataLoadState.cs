/*
 * Two load states numbered 1 and 2; the default zero is neither.
 */
using System;

namespace IXRIVAN.Enum
{
    enum DataLoadState
    {
        Updating= 1,
        NotUpdating = 2
    }
}
