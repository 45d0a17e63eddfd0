/*
 * Declares VisitorTourItemsAdapter as an empty class with no members or behavior.
 */
using EntityCache.Business;
using IXRIVAN.Fragments;
using IXRIVAN.Interfaces;
using PacketParser;
using PacketParser.Entities;

namespace IXRIVAN.Adapters
{
    class VisitorTourItemsAdapter
    {
    }
}
