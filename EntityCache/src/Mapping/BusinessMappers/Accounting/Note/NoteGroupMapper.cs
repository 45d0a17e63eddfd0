/*
 * Copies note group data from business objects to web objects, from web objects to business
 * objects, and from one business object to another, through three Map overloads that copy the same
 * five properties. Each Map returns null for a null source. Otherwise it fills the destination it
 * is given, or a new one, and if anything throws it logs the exception and returns what it has
 * built so far. The MapList overloads pass whole sequences, together with this mapper, to
 * MapperUtilities.MapList.
 */
using PacketParser;
using EntityCache.Business.Accounting.Note;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting.Note
{
    public class NoteGroupMapper :
        IItemMapper<NoteGroupBusiness, WebNoteGroup>,
        IItemMapper<NoteGroupBusiness, NoteGroupBusiness>,
        IItemMapper<WebNoteGroup, NoteGroupBusiness>

    {
        /// <summary>
        /// The class has no fields, so one instance, created when the type is initialized, serves
        /// every caller; the private setter keeps code outside the class from replacing it.
        /// </summary>
        public static NoteGroupMapper Instance { get; private set; } = new NoteGroupMapper();
        /// <summary>
        /// A null source returns null even when a destination is passed, and that destination keeps
        /// its old values. Values are copied by plain assignment, so any reference-typed property
        /// ends up shared between source and destination.
        /// </summary>
        public WebNoteGroup Map(NoteGroupBusiness source, WebNoteGroup destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebNoteGroup();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.ParentGuid = source.ParentGuid;
                destination.Name = source.Name;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                // If a getter or setter throws, the properties assigned before it stay copied and
                // the partly filled destination is still returned, so a non-null result does not
                // prove a complete copy.
                ex.StartLog();
            }
            return destination;
        }

        /// <summary>
        /// The business-to-business copy is shallow: it moves the same five values into an existing
        /// or fresh object, with the same null and exception handling as the other overloads.
        /// </summary>
        public NoteGroupBusiness Map(NoteGroupBusiness source, NoteGroupBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new NoteGroupBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.ParentGuid = source.ParentGuid;
                destination.Name = source.Name;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            return destination;
        }

        public NoteGroupBusiness Map(WebNoteGroup source, NoteGroupBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new NoteGroupBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.ParentGuid = source.ParentGuid;
                destination.Name = source.Name;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            return destination;
        }

        /// <summary>
        /// The element types of source and destination decide which of the three type pairings this
        /// call uses; the list handling itself is left to MapperUtilities.MapList.
        /// </summary>
        public List<WebNoteGroup> MapList(IEnumerable<NoteGroupBusiness> source, List<WebNoteGroup> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<NoteGroupBusiness> MapList(IEnumerable<NoteGroupBusiness> source, List<NoteGroupBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<NoteGroupBusiness> MapList(IEnumerable<WebNoteGroup> source, List<NoteGroupBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
