/*
 * Exposes one fixed Guid as a public instance field.
 */
using System;

namespace PacketParser.DefaultsCoding
{
    public class CustomerDefault
    {
        public Guid SysCusMotafareghe = Guid.Parse("f03420e3-c24f-4ae6-b835-ee23f718f5e0");


    }
}
