/*
 * Contract for reading the Hozoor package and level and two serial strings.
 */
using PacketParser.Entities;

namespace PacketParser.DalInterfaces
{
    public interface ICheckActivation
    {
        HozoorPackage GetHozoorType();
        Level_Hozor CheckActivation_Hozor();

        string LkSerial();
        string SoftwareSerial();
    }
}
