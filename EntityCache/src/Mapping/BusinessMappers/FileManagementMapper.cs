/*
 * Copies file-management record fields between WebFileManagement and FileManagementBusiness in
 * three directions: business to web, business to business, and web to business. Each Map fills a
 * given destination or creates a new one, then returns it. A null source gives null. The MapList
 * overloads pass a sequence, an optional destination list and this mapper to
 * MapperUtilities.MapList. The one static Instance can be shared because the mapper keeps no state
 * of its own.
 */
using System;
using System.Collections.Generic;

using PacketParser.Mapping;
using PacketParser.Entities;
using EntityCache.Business;

namespace EntityCache.Mapping.BusinessMappers
{
    public class FileManagementMapper : IItemMapper<FileManagementBusiness, WebFileManagement>, IItemMapper<FileManagementBusiness, FileManagementBusiness>,  IItemMapper<WebFileManagement, FileManagementBusiness>
    {
        /// <summary>
        /// Built once when the type is initialized. The private setter keeps callers from replacing
        /// it.
        /// </summary>
        public static FileManagementMapper Instance { get; private set; } = new FileManagementMapper();
        /// <summary>
        /// All eleven fields are copied the same way in every direction. Any field added to these
        /// types must be added to all three Map methods, or it will silently be left out of copies.
        /// </summary>
        public WebFileManagement Map(FileManagementBusiness source, WebFileManagement destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Filling a passed-in destination keeps that object's identity, so references to
                // it elsewhere see the new values.
                destination = destination ?? new WebFileManagement();
                destination.Id = source.Id;
                destination.CRC = source.CRC;
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.FileName = source.FileName;
                destination.FullURL = source.FullURL;
                destination.PageURL = source.PageURL;
                destination.PartID = source.PartID;
                destination.Title = source.Title;
                destination.Version = source.Version;
                destination.VersionTXT = source.VersionTXT;
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown. The returned object may hold only the
                // fields assigned before the exception.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// The source and destination element types decide the direction used: here, business to
        /// web.
        /// </summary>
        public List<WebFileManagement> MapList(IEnumerable<FileManagementBusiness> source, List<WebFileManagement> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// A null destination produces an independent copy. Reassigning its properties afterwards
        /// leaves the source untouched.
        /// </summary>
        public FileManagementBusiness Map(FileManagementBusiness source, FileManagementBusiness destination = null)
        {
            try
            {
                // A null source returns null and ignores any destination passed in, leaving that
                // object as it was.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new FileManagementBusiness();
                destination.Id = source.Id;
                destination.CRC = source.CRC;
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.FileName = source.FileName;
                destination.FullURL = source.FullURL;
                destination.PageURL = source.PageURL;
                destination.PartID = source.PartID;
                destination.Title = source.Title;
                destination.Version = source.Version;
                destination.VersionTXT = source.VersionTXT;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Copies each business record into another business record. Both overloads taking
        /// IEnumerable&lt;FileManagementBusiness&gt; differ only in the destination list type, so
        /// the destination argument selects between them.
        /// </summary>
        public List<FileManagementBusiness> MapList(IEnumerable<FileManagementBusiness> source, List<FileManagementBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Mirrors the business-to-web copy field for field, so a record keeps all eleven values
        /// after a round trip.
        /// </summary>
        public FileManagementBusiness Map(WebFileManagement source, FileManagementBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new FileManagementBusiness();
                destination.Id = source.Id;
                destination.CRC = source.CRC;
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.FileName = source.FileName;
                destination.FullURL = source.FullURL;
                destination.PageURL = source.PageURL;
                destination.PartID = source.PartID;
                destination.Title = source.Title;
                destination.Version = source.Version;
                destination.VersionTXT = source.VersionTXT;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Turns web records into business records.
        /// </summary>
        public List<FileManagementBusiness> MapList(IEnumerable<WebFileManagement> source, List<FileManagementBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
