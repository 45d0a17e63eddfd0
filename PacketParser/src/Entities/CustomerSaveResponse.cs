/*
 * Groups a CusTmpCmtRsp status, a verification code, a line number string and a list of
 * SaveResponses.
 */
using System.Collections.Generic;

namespace PacketParser.Entities
{
    public class CustomerSaveResponse
    {
        public CusTmpCmtRsp Status { get; set; }
        public string VerificationCode { get; set; }
        public string LineNumber { get; set; }

        public List<EventArgs.SaveResponse> SaveResponses { get; set; }
    }
}
