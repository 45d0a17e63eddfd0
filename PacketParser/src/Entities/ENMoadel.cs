/*
 * Int codes 0 to 5: Minimum, Maximum and Average, then three Trans forms at 3 to 5.
 */
namespace PacketParser.Entities
{
    public enum ENMoadel : int
    {
        Minimum = 0,
        Maximum = 1,
        Average = 2,
        MaxTrans = 3,
        MinTrans = 4,
        AvgTrans = 5,
    }
}
