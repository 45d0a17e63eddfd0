/*
 * Copies every member of a SimCardBusiness onto an existing or new instance. These are the
 * identity, the Divar and Sheypoor Modified and NextUse members, the blocked and send flags, the
 * number, the owner link, the use count, the status, the operator, the user name and the check
 * flag. A null source returns null. Exceptions are logged and swallowed, so the target may be only
 * partly updated. MapList maps sequences through MapperUtilities.MapList with the shared Instance.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class SimcardMapper : IItemMapper<SimCardBusiness, SimCardBusiness>
    {
        public static SimcardMapper Instance { get; private set; } = new SimcardMapper();

        public SimCardBusiness Map
        (
            SimCardBusiness source,
            SimCardBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Passing a destination updates it in place; passing none allocates a new one
                // here.
                destination = destination ?? new SimCardBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                // Members are copied in the order listed, so if one throws, the members below it
                // down to IsChecked keep the destination's earlier values.
                destination.DivarModified = source.DivarModified;
                destination.SheypoorModified = source.SheypoorModified;
                destination.NextUseDivar = source.NextUseDivar;
                destination.NextUseSheypoor = source.NextUseSheypoor;
                destination.isSheypoorBlocked = source.isSheypoorBlocked;
                destination.isSendDivarAdv = source.isSendDivarAdv;
                destination.isSendSheypoorAdv = source.isSendSheypoorAdv;
                destination.Number = source.Number;
                destination.OwnerGuid = source.OwnerGuid;
                destination.UseCount = source.UseCount;
                destination.Status = source.Status;
                destination.Operator = source.Operator;
                destination.UserName = source.UserName;
                destination.IsChecked = source.IsChecked;

            }
            catch (Exception exp)
            {
                // The exception is logged and swallowed, and the return below still runs with the
                // partly filled target.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<SimCardBusiness> MapList
        (
            IEnumerable<SimCardBusiness> source,
            List<SimCardBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
