/*
 * Holds a quantity for one pair of product and depot Guids, with no logic of its own.
 */
using System;

namespace PacketParser.BusinessLayer
{
    public class ProductsChanges
    {
        public Guid PrdGuid { get; set; }

        public Guid depGuid { get; set; }

        public double qt { get; set; }
    }
}
