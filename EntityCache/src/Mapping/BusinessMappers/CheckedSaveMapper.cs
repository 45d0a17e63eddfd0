/*
 * Copies CheckedSaveBusiness records to and from WebCheckedSave, and from one CheckedSaveBusiness
 * to another, moving the same six properties in each direction. The business type is written with
 * its full EntityCache.Business name throughout. Each Map returns null for a null source and
 * otherwise fills the supplied destination in place, or a new object. Any exception is logged, and
 * the destination is returned as far as it got. MapList overloads pass sequences with this
 * instance to MapperUtilities.MapList, and the static Instance shares one mapper with no fields.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers
{
    using PacketParser.Mapping;

	public class CheckedSaveMapper : IItemMapper<EntityCache.Business.CheckedSaveBusiness, EntityCache.Business.CheckedSaveBusiness>, IItemMapper<WebCheckedSave, EntityCache.Business.CheckedSaveBusiness>, IItemMapper<EntityCache.Business.CheckedSaveBusiness, WebCheckedSave>
	{
		/// <summary>
		/// Copies one business object onto another, or into a new instance; passing the same object
		/// as both leaves it unchanged.
		/// </summary>
		public EntityCache.Business.CheckedSaveBusiness Map(EntityCache.Business.CheckedSaveBusiness source, EntityCache.Business.CheckedSaveBusiness destination = null)
		{
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new EntityCache.Business.CheckedSaveBusiness();

                // Direct assignments, so Modified and DateM are carried over as they are rather
                // than reset for the copy.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.HesabGuid = source.HesabGuid;
                destination.IsDebit = source.IsDebit;
                destination.ReportType = source.ReportType;
                destination.DateM = source.DateM;
            }
            catch (System.Exception exception)
            {
                // Copy errors are logged and not rethrown; the partly filled destination is
                // returned.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

			return destination;
		}

		public List<EntityCache.Business.CheckedSaveBusiness> MapList(IEnumerable<EntityCache.Business.CheckedSaveBusiness> source, List<EntityCache.Business.CheckedSaveBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}

		/// <summary>
		/// Web to business: the same six properties, with the same null and error handling.
		/// </summary>
		public EntityCache.Business.CheckedSaveBusiness Map(WebCheckedSave source, EntityCache.Business.CheckedSaveBusiness destination = null)
		{
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new EntityCache.Business.CheckedSaveBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.HesabGuid = source.HesabGuid;
                destination.IsDebit = source.IsDebit;
                destination.ReportType = source.ReportType;
                destination.DateM = source.DateM;
            }
            catch (System.Exception exception)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

			return destination;
		}

		public List<EntityCache.Business.CheckedSaveBusiness> MapList(IEnumerable<WebCheckedSave> source, List<EntityCache.Business.CheckedSaveBusiness> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}

		/// <summary>
		/// Business to Web: the supplied WebCheckedSave is updated in place and returned, or a new
		/// one is created.
		/// </summary>
		public WebCheckedSave Map(EntityCache.Business.CheckedSaveBusiness source, WebCheckedSave destination = null)
		{
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebCheckedSave();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.HesabGuid = source.HesabGuid;
                destination.IsDebit = source.IsDebit;
                destination.ReportType = source.ReportType;
                destination.DateM = source.DateM;
            }
            catch (System.Exception exception)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

			return destination;
		}

		/// <summary>
		/// Sends a sequence of business objects to MapperUtilities.MapList with this mapper to get
		/// Web objects.
		/// </summary>
		public List<WebCheckedSave> MapList(IEnumerable<EntityCache.Business.CheckedSaveBusiness> source, List<WebCheckedSave> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}

        /// <summary>
        /// Singleton Pattern
        /// </summary>
        public static CheckedSaveMapper Instance { get; private set; } = new CheckedSaveMapper();
	}
}
