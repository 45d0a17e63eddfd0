/*
 * Two text input modes; AllCharacters is 0 and so is the default value.
 */
using System;

namespace IXRIVAN.Enum
{
   enum TextEditType
    {
        AllCharacters,
        Numerical
    }
}
