/*
 * Maps each word to an integer Id, one row per word; the unique index on Word makes SQLite reject
 * a repeated word.
 */
using PacketParser.Entities.Interfaces;
using SQLite;

namespace EntityCache.Entities
{
    public class FullTextWords : IFullTextWord
    {
        [PrimaryKey]
        public int Id { get; set; }
        [Indexed(Unique = true)]
        public string Word { get; set; }
    }
}
