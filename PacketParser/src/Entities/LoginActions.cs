/*
 * Lists the login message steps. Unknown is 0, so an unset value reads as Unknown.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum LoginActions
    {
        Unknown, // dont use this
        LoginRequest,
        LoginResponse,
        LoginResponseProcessed,
    }
}
