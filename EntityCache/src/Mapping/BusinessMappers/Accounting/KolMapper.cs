/*
 * Copies Kol records field by field between KolBusiness and WebKol, and from one KolBusiness to
 * another. All three Map overloads copy the same ten fields, Guid and Modified included. Each
 * reuses a supplied destination or creates one, and returns null for a null source. On an
 * exception each logs it through WebErrorLog and returns the destination as far as it got. The
 * MapList overloads pass sequences and this mapper to MapperUtilities.MapList.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// Two pairings take KolBusiness as their source, so Map and MapList calls must give a typed
    /// destination, or a cast null, to resolve.
    /// </summary>
    public class KolMapper : IItemMapper<KolBusiness, WebKol>, IItemMapper<KolBusiness, KolBusiness>, IItemMapper<WebKol, KolBusiness>
    {
        /// <summary>
        /// One shared instance. The class holds no fields, so every call depends only on its
        /// arguments.
        /// </summary>
        public static KolMapper Instance { get; private set; } = new KolMapper();

        /// <summary>
        /// Guid is copied, so the web record keeps the same identity as the business record it came
        /// from.
        /// </summary>
        public WebKol Map(KolBusiness source, WebKol destination = null)
        {
            try
            {
                // Returning null here discards a supplied destination without touching any of its
                // fields.
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                // A supplied object is overwritten in place and returned as the same reference.
                destination = destination != null ? destination : new WebKol();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.GroupGuid = source.GroupGuid;
                destination.Code = source.Code;
                destination.St = source.St;
                destination.Description = source.Description;
                destination.System = source.System;
                destination.Account = source.Account;
                destination.DateM = source.DateM;
            }
            catch (Exception exc)
            {
                // The exception is logged, not rethrown. Fields assigned before the failure
                // already hold the source's values, and the later ones keep their old values.
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }
        
        /// <summary>
        /// Business-to-Business copy of the same ten fields, used to refresh an existing object in
        /// place.
        /// </summary>
        public KolBusiness Map(KolBusiness source,KolBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination != null ? destination : new KolBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.GroupGuid = source.GroupGuid;
                destination.Code = source.Code;
                destination.St = source.St;
                destination.Description = source.Description;
                destination.System = source.System;
                destination.Account = source.Account;
                destination.DateM = source.DateM;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }
        
        /// <summary>
        /// Writes the same ten fields as the outgoing copy, so a record mapped to WebKol and back
        /// carries the same values.
        /// </summary>
        public KolBusiness Map(WebKol source, KolBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination != null ? destination : new KolBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.GroupGuid = source.GroupGuid;
                destination.Code = source.Code;
                destination.St = source.St;
                destination.Description = source.Description;
                destination.System = source.System;
                destination.Account = source.Account;
                destination.DateM = source.DateM;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }

        public List<WebKol> MapList(IEnumerable<KolBusiness> source, List<WebKol> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Shares its source type with the WebKol overload above, so the destination list's type is
        /// what picks this one.
        /// </summary>
        public List<KolBusiness> MapList(IEnumerable<KolBusiness> source, List<KolBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<KolBusiness> MapList(IEnumerable<WebKol> source, List<KolBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
