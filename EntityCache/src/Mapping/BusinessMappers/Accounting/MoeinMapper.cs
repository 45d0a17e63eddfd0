/*
 * Copies Moein records field by field between MoeinBusiness and WebMoein, and from one
 * MoeinBusiness to another. All three Map overloads write the same thirteen fields, including
 * KolGuid and CodeKol. Unlike the Kol mapper, none of them copies a Modified value. Each reuses a
 * supplied destination or creates one, returns null for a null source, and logs exceptions through
 * WebErrorLog while returning the destination as far as it was filled. The MapList overloads
 * forward sequences and this mapper to MapperUtilities.MapList.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// MoeinBusiness is the source in two pairings. Map and MapList calls need a typed destination,
    /// or a cast null, to pick between them.
    /// </summary>
    public class MoeinMapper : IItemMapper<MoeinBusiness, WebMoein>, IItemMapper<MoeinBusiness, MoeinBusiness>, IItemMapper<WebMoein, MoeinBusiness>
    {
        /// <summary>
        /// One shared instance. Since the class has no fields, calls do not affect one another
        /// through it.
        /// </summary>
        public static MoeinMapper Instance { get; private set; } = new MoeinMapper();

        /// <summary>
        /// Outgoing copy of thirteen fields. On a reused WebMoein, any member outside these
        /// thirteen keeps whatever it held before.
        /// </summary>
        public WebMoein Map(MoeinBusiness source, WebMoein destination = null)
        {
            try
            {
                // A null source gives null, and a supplied destination is left unmodified.
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                // The caller's object is written in place and handed back as the same reference.
                destination = destination != null ? destination : new WebMoein();

                destination.Guid = source.Guid;
                destination.Name = source.Name;
                destination.KolGuid = source.KolGuid;
                destination.Code = source.Code;
                destination.St = source.St;
                destination.Description = source.Description;
                destination.Mahiat = source.Mahiat;
                destination.System = source.System;
                destination.Peygiri = source.Peygiri;
                destination.Tedadi = source.Tedadi;
                destination.Account = source.Account;
                destination.CodeKol = source.CodeKol;
                destination.DateM = source.DateM;
            }
            catch (Exception exc)
            {
                // Logged, not rethrown. If the assignment of Mahiat throws, the six fields before
                // it are already copied, and the destination is returned in that state.
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }
        
        /// <summary>
        /// Business-to-Business copy of the same thirteen fields, used to refresh an existing
        /// object.
        /// </summary>
        public MoeinBusiness Map(MoeinBusiness source,MoeinBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                // Supplying the source as its own destination copies each field onto itself and
                // returns it.
                destination = destination != null ? destination : new MoeinBusiness();

                destination.Guid = source.Guid;
                destination.Name = source.Name;
                destination.KolGuid = source.KolGuid;
                destination.Code = source.Code;
                destination.St = source.St;
                destination.Description = source.Description;
                destination.Mahiat = source.Mahiat;
                destination.System = source.System;
                destination.Peygiri = source.Peygiri;
                destination.Tedadi = source.Tedadi;
                destination.Account = source.Account;
                destination.CodeKol = source.CodeKol;
                destination.DateM = source.DateM;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }
        
        /// <summary>
        /// Incoming copy. It writes the same thirteen fields, so KolGuid and CodeKol survive a
        /// round trip through WebMoein.
        /// </summary>
        public MoeinBusiness Map(WebMoein source, MoeinBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                // A new MoeinBusiness is created only when no destination is supplied. Members
                // outside the copied thirteen keep their defaults.
                destination = destination != null ? destination : new MoeinBusiness();

                destination.Guid = source.Guid;
                destination.Name = source.Name;
                destination.KolGuid = source.KolGuid;
                destination.Code = source.Code;
                destination.St = source.St;
                destination.Description = source.Description;
                destination.Mahiat = source.Mahiat;
                destination.System = source.System;
                destination.Peygiri = source.Peygiri;
                destination.Tedadi = source.Tedadi;
                destination.Account = source.Account;
                destination.CodeKol = source.CodeKol;
                destination.DateM = source.DateM;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }

        /// <summary>
        /// Forwards the sequence, this mapper and the optional list. The source and destination
        /// element types select the pairing.
        /// </summary>
        public List<WebMoein> MapList(IEnumerable<MoeinBusiness> source, List<WebMoein> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Same source type as the overload above, so only a typed destination list resolves the
        /// call.
        /// </summary>
        public List<MoeinBusiness> MapList(IEnumerable<MoeinBusiness> source, List<MoeinBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<MoeinBusiness> MapList(IEnumerable<WebMoein> source, List<MoeinBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
