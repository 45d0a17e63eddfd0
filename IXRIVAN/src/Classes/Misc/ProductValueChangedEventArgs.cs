/*
 * Carries two float quantities, two Guids and an OrderBusiness for a product value change. Unlike
 * the other event args, it does not derive from EventArgs.
 */
using System;
using EntityCache.Business;

namespace IXRIVAN.Classes.Misc
{
    public class ProductValueChangedEventArgs
    {
        public float Qt { get; set; }
        public float Qt2 { get; set; }
        public Guid vGuid { get; set; }
        public Guid ProductGuid { get; set; }
        public OrderBusiness Pishfactor { get; set; }
        public ProductValueChangedEventArgs()
        {
        }
    }
}
