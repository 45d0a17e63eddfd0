/*
 * Three-state flag where Unknown is 0, so default values read as Unknown.
 */
using System;

namespace IXRIVAN.Enum
{
    public enum BoolST
    {
        TrueST = 1,
        FalseST = 2,
        Unknown=0

    }
}
