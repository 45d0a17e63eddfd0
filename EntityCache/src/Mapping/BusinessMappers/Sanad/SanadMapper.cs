/*
 * Copies a Sanad header's DateM, Description, SanadNo, SanadSt, UserGuid, Guid, Modified and
 * IsTemp between SanadBusiness and WebSanad, and from one SanadBusiness to another. All three
 * directions copy the same eight fields. Detail lines are not touched here, because SanadDetMapper
 * maps them separately. Each Map fills a supplied or new destination, and each MapList passes the
 * sequence and this mapper to MapperUtilities.MapList.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Mapping.BusinessMappers.Sanad
{
    public class SanadMapper : IItemMapper<SanadBusiness, WebSanad>, IItemMapper<SanadBusiness, SanadBusiness>, IItemMapper<WebSanad, SanadBusiness>
    {
        /// <summary>
        /// The mapper has no state, so this single instance is shared, and only the class can
        /// reassign it.
        /// </summary>
        public static SanadMapper Instance { get; private set; } = new SanadMapper();

        #region IItemMapper<SanadBusiness,WebSanad> Members

        /// <summary>
        /// A null source returns null and leaves any passed destination unchanged. A given
        /// destination is overwritten in place and returned.
        /// </summary>
        public WebSanad Map(SanadBusiness source, WebSanad destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebSanad();
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.SanadNo = source.SanadNo;
                destination.SanadSt = source.SanadSt;
                destination.UserGuid = source.UserGuid;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.IsTemp = source.IsTemp;
            }
            catch (Exception Ex)
            {
                // Logging swallows the exception, so the caller gets whatever fields were copied
                // before it occurred.
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        public System.Collections.Generic.List<WebSanad> MapList(System.Collections.Generic.IEnumerable<SanadBusiness> source, System.Collections.Generic.List<WebSanad> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// All three directions copy the same eight fields, so a SanadBusiness sent to WebSanad and
        /// back keeps every field this mapper handles.
        /// </summary>
        public SanadBusiness Map(SanadBusiness source, SanadBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new SanadBusiness();
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.SanadNo = source.SanadNo;
                destination.SanadSt = source.SanadSt;
                destination.UserGuid = source.UserGuid;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.IsTemp = source.IsTemp;
            }
            catch (Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        /// <summary>
        /// Both this overload and the one returning List&lt;WebSanad&gt; accept
        /// IEnumerable&lt;SanadBusiness&gt;. Omitting the destination or passing a bare null is
        /// ambiguous, so callers pass a typed list.
        /// </summary>
        public System.Collections.Generic.List<SanadBusiness> MapList(System.Collections.Generic.IEnumerable<SanadBusiness> source, System.Collections.Generic.List<SanadBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public SanadBusiness Map(WebSanad source, SanadBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new SanadBusiness();
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.SanadNo = source.SanadNo;
                destination.SanadSt = source.SanadSt;
                destination.UserGuid = source.UserGuid;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.IsTemp = source.IsTemp;
            }
            catch (Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        /// <summary>
        /// This is the only overload taking IEnumerable&lt;WebSanad&gt;, so the source type alone
        /// selects it.
        /// </summary>
        public System.Collections.Generic.List<SanadBusiness> MapList(System.Collections.Generic.IEnumerable<WebSanad> source, System.Collections.Generic.List<SanadBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion
    }
}
