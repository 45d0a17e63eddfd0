/*
 * Holds one indexed word with its integer Id, implementing IFullTextWord.
 */
using PacketParser.Entities.Interfaces;

namespace EntityCache.Business.Indexes
{
    public class FullTextWordBusiness : IFullTextWord
    {
        public int Id { get; set; }

        public string Word { get; set; }
    }
}
