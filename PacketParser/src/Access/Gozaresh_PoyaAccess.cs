/*
 * Declares a class with no members, so an instance carries no state of its own.
 */
using PacketParser.Access;
using System.Xml.Serialization;

namespace PacketParser.Access
{
    public class Gozaresh_PoyaAccess
    {


    }
}
