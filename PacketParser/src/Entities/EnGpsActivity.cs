/*
 * Short activity codes; None is 0 and the uppercase names take 1 to 6 implicitly.
 */
namespace PacketParser.Entities
{
    public enum EnGpsActivity : short
    {
        None = 0,
        IN_VEHICLE,
        ON_FOOT,
        RUNNING,
        WALKING,
        ON_BICYCLE,
        STILL,
        /// <summary>
        /// InVehicle, OnBicycle and OnFoot get new values 7 to 9, while Still, Walking and Running
        /// alias uppercase members.
        /// </summary>
        InVehicle = 7,
        OnBicycle = 8,
        OnFoot = 9,
        Still = STILL,
        Walking = WALKING,
        Running = RUNNING,
        UnknowActivity = 10,
        Unknown = 11,
        Stable = 12,
    }
}
