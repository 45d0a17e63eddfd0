/*
 * Holds a token Guid, a user name and a mobile string.
 */
using System;

namespace PacketParser.DepartmentApiModel
{
    public class PasswordRecoveryModel
    {
        public Guid Token { get; set; }
        public string Username { get; set; }
        public string Mobile { get; set; }
    }
}
