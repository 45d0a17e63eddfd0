/*
 * Copies note data from business objects to web objects, from web objects to business objects, and
 * from one business object to another, using three Map overloads and three matching MapList
 * overloads. Each Map returns null for a null source. Otherwise it fills the destination it is
 * given, or a new one, property by property, and on any exception it logs the error and returns
 * what it has built so far. Only the business-to-business copy carries IsChecked; the other two
 * directions leave that property as it is on the destination. Each MapList hands its sequence and
 * this mapper to MapperUtilities.MapList.
 */
using PacketParser;
using EntityCache.Business.Accounting.Note;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Note
{
    public class NoteMapper :
        IItemMapper<NoteBusiness, WebNote>,
        IItemMapper<NoteBusiness, NoteBusiness>,
        IItemMapper<WebNote, NoteBusiness>

    {
        /// <summary>
        /// This mapper holds no state, so one shared instance is created when the type is
        /// initialized; the private setter stops outside code from swapping it.
        /// </summary>
        public static NoteMapper Instance { get; private set; } = new NoteMapper();
        /// <summary>
        /// For a null source the method returns null even when a destination was supplied, and that
        /// destination is not cleared. Every property, including the display names PirorityName and
        /// StatusName, is copied as stored; nothing is recomputed, so the names must already match
        /// Pirority and Status in the source.
        /// </summary>
        public WebNote Map(NoteBusiness source, WebNote destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebNote();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Title = source.Title;
                destination.Text = source.Text;
                destination.DateM = source.DateM;
                destination.DateSarResidM = source.DateSarResidM;
                destination.Pirority = source.Pirority;
                destination.Status = source.Status;
                destination.CashierGuid = source.CashierGuid;
                destination.GroupGuid = source.GroupGuid;
                destination.HGuid = source.HGuid;
                destination.HType = source.HType;
                destination.PirorityName = source.PirorityName;
                destination.StatusName = source.StatusName;
            }
            catch (Exception ex)
            {
                // A throw partway through leaves the earlier properties copied and the later ones
                // unchanged. For example, if setting Status fails, Guid through Pirority hold the
                // new values while CashierGuid onward keep their old or default values.
                ex.StartLog();
            }
            return destination;
        }

        /// <summary>
        /// This is the same property list as the other two overloads, plus IsChecked, so copying
        /// one business note into another keeps its checked state.
        /// </summary>
        public NoteBusiness Map(NoteBusiness source, NoteBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new NoteBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Title = source.Title;
                destination.Text = source.Text;
                destination.DateM = source.DateM;
                destination.DateSarResidM = source.DateSarResidM;
                destination.Pirority = source.Pirority;
                destination.Status = source.Status;
                destination.CashierGuid = source.CashierGuid;
                destination.GroupGuid = source.GroupGuid;
                destination.HGuid = source.HGuid;
                destination.HType = source.HType;
                destination.PirorityName = source.PirorityName;
                destination.StatusName = source.StatusName;
                destination.IsChecked = source.IsChecked;
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            return destination;
        }

        /// <summary>
        /// IsChecked is not assigned here. A new destination gets the type's default, and a reused
        /// destination keeps its current value: a reused note whose IsChecked is true stays true
        /// after the web values are copied in.
        /// </summary>
        public NoteBusiness Map(WebNote source, NoteBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new NoteBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Title = source.Title;
                destination.Text = source.Text;
                destination.DateM = source.DateM;
                destination.DateSarResidM = source.DateSarResidM;
                destination.Pirority = source.Pirority;
                destination.Status = source.Status;
                destination.CashierGuid = source.CashierGuid;
                destination.GroupGuid = source.GroupGuid;
                destination.HGuid = source.HGuid;
                destination.HType = source.HType;
                destination.PirorityName = source.PirorityName;
                destination.StatusName = source.StatusName;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers see no exception, only a destination
                // that may be incomplete.
                ex.StartLog();
            }
            return destination;
        }

        /// <summary>
        /// The element types of source and destination select this web-bound pairing; the list work
        /// is done by MapperUtilities.MapList with this mapper passed in.
        /// </summary>
        public List<WebNote> MapList(IEnumerable<NoteBusiness> source, List<WebNote> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<NoteBusiness> MapList(IEnumerable<NoteBusiness> source, List<NoteBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<NoteBusiness> MapList(IEnumerable<WebNote> source, List<NoteBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
