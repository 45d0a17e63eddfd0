/*
 * Turn instructions with explicit serialized strings: EnumMember makes a data-contract serializer
 * read and write values such as "sharp-left" instead of the member names. Numbering starts at 1,
 * so the default 0 matches no member.
 */
using System.Runtime.Serialization;

namespace IXRIVAN.Classes.Welvoza
{
    enum Maneuver
    {
        [EnumMember(Value = "straight")]
        Straight = 1,
        [EnumMember(Value = "uturn")]
        UTurn,
        [EnumMember(Value = "sharp-left")]
        SharpLeft,
        [EnumMember(Value = "left")]
        Left,
        [EnumMember(Value = "slight-left")]
        SlightLeft,
        [EnumMember(Value = "sharp-right")]
        SharpRight,
        [EnumMember(Value = "right")]
        Right,
        [EnumMember(Value = "slight-right")]
        SlightRight,
        [EnumMember(Value = "arrive")]
        Arrive,
        [EnumMember(Value = "depart")]
        Depart,
        [EnumMember(Value = "exit-rotary")]
        ExitRotary
    }
}
