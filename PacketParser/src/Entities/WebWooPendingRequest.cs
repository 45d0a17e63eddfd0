/*
 * Plain IWooPendingRequest property bag holding UserName and Password strings, an Id and a
 * WooRequestType, with no logic.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebWooPendingRequest : IWooPendingRequest
    {
        #region Properties

        public string UserName { get; set; }
        public string Password { get; set; }
        public int Id { get; set; }
        public WooRequestType RequestType { get; set; }

        #endregion
    }
}
