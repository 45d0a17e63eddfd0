/*
 * Plain data holder pairing an integer Id with a Name, with no behavior.
 */
namespace PacketParser.Entities
{
    public class DepUserView
    {
        #region Properties

        public int Id { get; set; }
        public string Name { get; set; }

        #endregion

    }
}
