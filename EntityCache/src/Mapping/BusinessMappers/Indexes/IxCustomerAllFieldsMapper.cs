/*
 * Copies WordId and EntityGuid between IxCustomerAllFields and IndexEntityBusiness in both
 * directions, and from each type onto another object of the same type. Every single-item Map
 * returns null for a null source, and otherwise fills the caller's destination in place or creates
 * a new one. The three typed overloads catch exceptions and hand them to WebErrorLog. The
 * IndexEntityBusiness override lets exceptions through to the caller. Each MapList passes this
 * instance to MapperUtilities.MapList, so lists follow the same per-item rules.
 */
using EntityCache.Business;
using EntityCache.Entities.Indexes;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Indexes
{
    public class IxCustomerAllFieldsMapper
        : IxBaseMapper,
         IItemMapper<IxCustomerAllFields, IndexEntityBusiness>,
        IItemMapper<IndexEntityBusiness, IxCustomerAllFields>,
        IItemMapper<IxCustomerAllFields, IxCustomerAllFields>,
        IItemMapper<IndexEntityBusiness, IndexEntityBusiness>
    {
        /// <summary>
        /// The static initializer creates this shared instance once. The setter is private, so only
        /// this class could replace it, and nothing here does.
        /// </summary>
        public static IxCustomerAllFieldsMapper Instance { get; private set; } =
            new IxCustomerAllFieldsMapper();

        /// <summary>
        /// Only WordId and EntityGuid are written, so any other properties of a supplied
        /// destination keep their old values. Example: Map(null, existing) returns null and leaves
        /// existing untouched.
        /// </summary>
        public IndexEntityBusiness Map(IxCustomerAllFields source, IndexEntityBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new IndexEntityBusiness();
                destination.WordId = source.WordId;
                destination.EntityGuid = source.EntityGuid;
            }
            catch (Exception ex)
            {
                // Nothing is rethrown. The caller gets back destination as it stands: its own
                // object, a new one, or one whose EntityGuid is still unset if copying WordId was
                // the step that threw.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return destination;
            }

            return destination;
        }

        /// <summary>
        /// This is a same-type copy. With no destination it returns a new IxCustomerAllFields
        /// holding the source's two values. With a destination it overwrites those values on that
        /// object and returns it.
        /// </summary>
        public IxCustomerAllFields Map(IxCustomerAllFields source, IxCustomerAllFields destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new IxCustomerAllFields();
                destination.WordId = source.WordId;
                destination.EntityGuid = source.EntityGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return destination;
            }

            return destination;
        }

        public IxCustomerAllFields Map(IndexEntityBusiness source, IxCustomerAllFields destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new IxCustomerAllFields();
                destination.WordId = source.WordId;
                destination.EntityGuid = source.EntityGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return destination;
            }

            return destination;
        }
        /// <summary>
        /// The element types of source and destination tie this call to the
        /// IxCustomerAllFields-to-IndexEntityBusiness conversion of this instance.
        /// </summary>
        public List<IndexEntityBusiness> MapList(
            IEnumerable<IxCustomerAllFields> source,
            List<IndexEntityBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<IxCustomerAllFields> MapList(
            IEnumerable<IxCustomerAllFields> source,
            List<IxCustomerAllFields> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<IxCustomerAllFields> MapList(
            IEnumerable<IndexEntityBusiness> source,
            List<IxCustomerAllFields> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Unlike the typed overloads, this one has no try/catch, so a failure while copying
        /// reaches the caller instead of WebErrorLog.
        /// </summary>
        public override IndexEntityBusiness Map(IndexEntityBusiness source, IndexEntityBusiness destination = null)
        {
            if (source == null)
                return null;
            destination = destination ?? new IndexEntityBusiness();
            destination.EntityGuid = source.EntityGuid;
            destination.WordId = source.WordId;
            return destination;
        }

        public override List<IndexEntityBusiness> MapList(IEnumerable<IndexEntityBusiness> source, List<IndexEntityBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
