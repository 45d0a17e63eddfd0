/*
 * Smallest customer shape: it extends IHasGuid and adds FullName and a settable list of
 * WebTafsilNumbers.
 */
using System.Collections.Generic;

namespace PacketParser.Entities
{
    public interface ICusMicro : IHasGuid
    {
        string FullName { get; set; }
        List<WebTafsilNumbers> Numbers { get; set; }
    }
}
