/*
 * Maps Sanad_Det line records between Sanad_DetBusiness and WebSanad_Det, and from one
 * Sanad_DetBusiness to another. Both directions involving WebSanad_Det copy the same thirteen
 * fields: MasterSanad, Guid, Modified, MoeinGuid, TafsilGuid, Debit, Credit, DecimalGuid, Qt,
 * Description, MasterGuid, MasterType and SanadNo. The business-to-business copy adds seven more:
 * MasterSanadItem, AsType, AsGuid, CodeMoeinForUi, CodeTafsilForUi, DebitString and CreditString.
 * Each Map reuses or creates the destination, and each MapList forwards to MapperUtilities.MapList
 * with this mapper.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Mapping.BusinessMappers.Sanad
{
    public class SanadDetMapper : IItemMapper<Sanad_DetBusiness, WebSanad_Det>, IItemMapper<Sanad_DetBusiness, Sanad_DetBusiness>, IItemMapper<WebSanad_Det, Sanad_DetBusiness>
    {
        /// <summary>
        /// The mapper is stateless, so callers share this one instance, and the private setter
        /// keeps it fixed from outside.
        /// </summary>
        public static SanadDetMapper Instance { get; private set; } = new SanadDetMapper();
        #region IItemMapper<Sanad_DetBusiness,WebSanad_Det> Members

        /// <summary>
        /// A null source returns null without touching a passed destination. Otherwise only the
        /// thirteen shared fields are written.
        /// </summary>
        public WebSanad_Det Map(Sanad_DetBusiness source, WebSanad_Det destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebSanad_Det();
                destination.MasterSanad = source.MasterSanad;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.MoeinGuid = source.MoeinGuid;
                destination.TafsilGuid = source.TafsilGuid;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.DecimalGuid = source.DecimalGuid;
                destination.Qt = source.Qt;
                destination.Description = source.Description;
                destination.MasterGuid = source.MasterGuid;
                destination.MasterType = source.MasterType;
                destination.SanadNo = source.SanadNo;
            }
            catch (Exception Ex)
            {
                // The exception is logged, not rethrown, so the returned destination may be only
                // partly filled.
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        public System.Collections.Generic.List<WebSanad_Det> MapList(System.Collections.Generic.IEnumerable<Sanad_DetBusiness> source, System.Collections.Generic.List<WebSanad_Det> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This is the only direction that copies all twenty fields. A business record sent to
        /// WebSanad_Det and back comes home without MasterSanadItem, AsType, AsGuid, the two UI
        /// code fields and the two amount strings, unless the destination already held them.
        /// </summary>
        public Sanad_DetBusiness Map(Sanad_DetBusiness source, Sanad_DetBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new Sanad_DetBusiness();
                destination.MasterSanad = source.MasterSanad;
                destination.MasterSanadItem = source.MasterSanadItem;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.MoeinGuid = source.MoeinGuid;
                destination.TafsilGuid = source.TafsilGuid;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.DecimalGuid = source.DecimalGuid;
                destination.Qt = source.Qt;
                destination.Description = source.Description;
                destination.MasterGuid = source.MasterGuid;
                destination.MasterType = source.MasterType;
                destination.AsType = source.AsType;
                destination.AsGuid = source.AsGuid;
                destination.SanadNo = source.SanadNo;
                destination.CodeMoeinForUi = source.CodeMoeinForUi;
                destination.CodeTafsilForUi = source.CodeTafsilForUi;
                // DebitString and CreditString are copied as they stand, not rebuilt from Debit
                // and Credit, so the copy shows whatever text the source held.
                destination.DebitString = source.DebitString;
                destination.CreditString = source.CreditString;
            }
            catch (Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        /// <summary>
        /// This overload and the one returning List&lt;WebSanad_Det&gt; both take
        /// IEnumerable&lt;Sanad_DetBusiness&gt;, so callers must pass a typed destination list to
        /// choose between them.
        /// </summary>
        public System.Collections.Generic.List<Sanad_DetBusiness> MapList(System.Collections.Generic.IEnumerable<Sanad_DetBusiness> source, System.Collections.Generic.List<Sanad_DetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Only the thirteen shared fields are set. On a reused destination, the other seven keep
        /// their earlier values, and on a new one they keep their defaults.
        /// </summary>
        public Sanad_DetBusiness Map(WebSanad_Det source, Sanad_DetBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new Sanad_DetBusiness();
                destination.MasterSanad = source.MasterSanad;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.MoeinGuid = source.MoeinGuid;
                destination.TafsilGuid = source.TafsilGuid;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.DecimalGuid = source.DecimalGuid;
                destination.Qt = source.Qt;
                destination.Description = source.Description;
                destination.MasterGuid = source.MasterGuid;
                destination.MasterType = source.MasterType;
                destination.SanadNo = source.SanadNo;
            }
            catch (Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        /// <summary>
        /// No other MapList takes IEnumerable&lt;WebSanad_Det&gt;, so this overload can be called
        /// with the source alone.
        /// </summary>
        public System.Collections.Generic.List<Sanad_DetBusiness> MapList(System.Collections.Generic.IEnumerable<WebSanad_Det> source, System.Collections.Generic.List<Sanad_DetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion
    }
}
