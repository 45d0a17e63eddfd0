/*
 * Names query execution steps. Unknown is 0, so an unset value reads as Unknown.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum QueryActions
    {
        Unknown, // dont use this
        ExecuteRequest,
        ExecuteResponse,
    }
}
