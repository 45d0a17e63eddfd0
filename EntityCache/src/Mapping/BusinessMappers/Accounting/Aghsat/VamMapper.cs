/*
 * Copies Vam records property by property between VamBusiness and WebVam, in both directions, and
 * also from one VamBusiness to another. Each Map writes into the destination it is given, or into
 * a new object, copying the same twenty properties, and returns null when the source is null. A
 * shared static Instance is the mapper. The MapList overloads pass the source and this mapper to
 * MapperUtilities.MapList. An error during copying is logged, and the partly filled destination is
 * still returned.
 */
using EntityCache.Business.Accounting.Aghsat;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Aghsat
{
    /// <summary>
    /// One class implements three IItemMapper pairings, so a single instance can serve every
    /// direction.
    /// </summary>
    public class VamMapper : IItemMapper<VamBusiness, PacketParser.Entities.WebVam>
                           , IItemMapper<VamBusiness, VamBusiness>
                           , IItemMapper<PacketParser.Entities.WebVam, VamBusiness>
    {
        /// <summary>
        /// Only this class can replace the shared instance. The mapper has no instance fields, so
        /// all callers can use it.
        /// </summary>
        public static VamMapper Instance { get; private set; } = new VamMapper();

        /// <summary>
        /// A passed destination is updated in place and returned. Any WebVam properties outside the
        /// twenty copied keep their old values.
        /// </summary>
        public PacketParser.Entities.WebVam Map(VamBusiness source, PacketParser.Entities.WebVam destination = null)
        {
            try
            {
                // A null source returns null even when a destination was passed, and that object
                // is left untouched.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                {
                    destination = new PacketParser.Entities.WebVam();
                }

                // This list matches the other two Map overloads. A property added to only one of
                // them is lost when a record goes out and comes back.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Date1 = source.Date1;
                destination.Date2 = source.Date2;
                destination.Id2 = source.Id2;
                destination.DateSh = source.DateSh;
                destination.Zarib = source.Zarib;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.PardakhtGuid = source.PardakhtGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.HGuid_Vam = source.HGuid_Vam;
                destination.HGuid_Seporde = source.HGuid_Seporde;
                destination.ST = source.ST;
                destination.AghsatGuid = source.AghsatGuid;
                destination.Sum = source.Sum;
                destination.ZamenGuid1 = source.ZamenGuid1;
                destination.ZamenGuid2 = source.ZamenGuid2;
                destination.ZamenGuid3 = source.ZamenGuid3;
                destination.ZamenGuid4 = source.ZamenGuid4;




            }
            catch(Exception ex)
            {
                // A getter or setter that throws stops the copy partway. The error is logged under
                // the "Map" tag, and the destination below is returned with only the earlier
                // properties set, not null.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex,"","Map");
            }

            return destination;

        }

        /// <summary>
        /// Copies one VamBusiness onto another, or onto a new one when no destination is given.
        /// Passing the same object as both arguments reassigns each property to its own value.
        /// </summary>
        public VamBusiness Map(VamBusiness source, VamBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                {
                    destination = new VamBusiness();
                }

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Date1 = source.Date1;
                destination.Date2 = source.Date2;
                destination.Id2 = source.Id2;
                destination.DateSh = source.DateSh;
                destination.Zarib = source.Zarib;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.PardakhtGuid = source.PardakhtGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.HGuid_Vam = source.HGuid_Vam;
                destination.HGuid_Seporde = source.HGuid_Seporde;
                destination.ST = source.ST;
                destination.AghsatGuid = source.AghsatGuid;
                destination.Sum = source.Sum;
                destination.ZamenGuid1 = source.ZamenGuid1;
                destination.ZamenGuid2 = source.ZamenGuid2;
                destination.ZamenGuid3 = source.ZamenGuid3;
                destination.ZamenGuid4 = source.ZamenGuid4;


            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }

            return destination;
        }

        /// <summary>
        /// Turns a received WebVam into a VamBusiness with the same twenty values. Other state on a
        /// passed destination stays as it was.
        /// </summary>
        public VamBusiness Map(PacketParser.Entities.WebVam source, VamBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                {
                    destination = new VamBusiness();
                }

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Date1 = source.Date1;
                destination.Date2 = source.Date2;
                destination.Id2 = source.Id2;
                destination.DateSh = source.DateSh;
                destination.Zarib = source.Zarib;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.PardakhtGuid = source.PardakhtGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.HGuid_Vam = source.HGuid_Vam;
                destination.HGuid_Seporde = source.HGuid_Seporde;
                destination.ST = source.ST;
                destination.AghsatGuid = source.AghsatGuid;
                destination.Sum = source.Sum;
                destination.ZamenGuid1 = source.ZamenGuid1;
                destination.ZamenGuid2 = source.ZamenGuid2;
                destination.ZamenGuid3 = source.ZamenGuid3;
                destination.ZamenGuid4 = source.ZamenGuid4;



            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map");
            }

            return destination;
        }

        /// <summary>
        /// The three MapList overloads differ only in element types, and overload resolution picks
        /// the matching IItemMapper view of this mapper.
        /// </summary>
        public List<VamBusiness> MapList(IEnumerable<VamBusiness> source, List<VamBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<VamBusiness> MapList(IEnumerable<PacketParser.Entities.WebVam> source, List<VamBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<PacketParser.Entities.WebVam> MapList(IEnumerable<VamBusiness> source, List<PacketParser.Entities.WebVam> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
