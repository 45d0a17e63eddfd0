/*
 * Carries the outcome of a login attempt, along with the user and department identifiers and the
 * registration date it applies to; it has no behavior.
 */
using System;
using PacketParser.Entities;
namespace PacketParser.SiteManagementApiModel
{ 
    public class ApiLoginStateUser
    {
        public int UserID { get; set; }
        public short DepID { get; set; }
        public int User_Department_ID { get; set; }
        public EnLoginResult LoginResult { get; set; }
        public DateTime RegisterDate { get; set; }
    }
}
