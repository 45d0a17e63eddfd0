/*
 * Holds optional filters: a row limit, a hash id and a start time, all nullable.
 */
using System;

namespace PacketParser.DepartmentApiModel
{
   public class ClientHistoryAPiGetALLModel
    {
        public int? Top { get; set; }
        public int? HashId { get; set; }
        public DateTime? StarTime { get; set; }
    }
}
