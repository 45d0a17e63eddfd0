/*
 * Copies file-record fields between WebFileInfo, FileInfoBusiness and
 * FileInfoReTryDownloadBusiness in six directions, all through the one shared Instance. Each Map
 * either fills a destination the caller passes in or creates a new one, copies eleven shared
 * fields, and returns it. Only the retry-to-retry copy also carries ReTryCount and NextTryCount.
 * The MapList overloads hand a whole sequence, the destination list and this mapper to
 * MapperUtilities.MapList. The mapper has no instance fields, so one instance can be used by any
 * number of callers.
 */
using System;
using System.Collections.Generic;

using PacketParser.Mapping;
using PacketParser.Entities;
using EntityCache.Business;

namespace EntityCache.Mapping.BusinessMappers
{
    public class FileInfoMapper : IItemMapper<FileInfoBusiness, WebFileInfo>, IItemMapper<FileInfoBusiness, FileInfoBusiness>, IItemMapper<FileInfoReTryDownloadBusiness, FileInfoBusiness>, IItemMapper<FileInfoReTryDownloadBusiness, FileInfoReTryDownloadBusiness>,  IItemMapper<FileInfoBusiness, FileInfoReTryDownloadBusiness>, IItemMapper<WebFileInfo, FileInfoBusiness>
    {
        /// <summary>
        /// Created once when the type is first initialized. The private setter stops outside code
        /// from swapping in another mapper.
        /// </summary>
        public static FileInfoMapper Instance { get; private set; } = new FileInfoMapper();
        /// <summary>
        /// A null source gives back null even when a destination was passed in, and that
        /// destination object is left unchanged.
        /// </summary>
        public WebFileInfo Map(FileInfoBusiness source, WebFileInfo destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Reusing a passed-in destination lets a caller refresh an existing object and
                // keep its identity. Any property not assigned below keeps its old value.
                destination = destination ?? new WebFileInfo();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Part = source.Part;
                destination.SubDirectory = source.SubDirectory;
                destination.Status = source.Status;
                destination.EntityGuid = source.EntityGuid;
                destination.Url = source.Url;
                destination.Crc = source.Crc;
                destination.FileLen = source.FileLen;
                destination.FileName = source.FileName;
                destination.FullPath = source.FullPath;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The caller then gets the destination
                // with whatever fields were set before the failure.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// The element types of the source sequence and destination list decide which mapping
        /// direction applies: here, FileInfoBusiness to WebFileInfo.
        /// </summary>
        public List<WebFileInfo> MapList(IEnumerable<FileInfoBusiness> source, List<WebFileInfo> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Copies one FileInfoBusiness onto another, or onto a fresh one when destination is null.
        /// Reassigning a property on the result later does not change the source object.
        /// </summary>
        public FileInfoBusiness Map(FileInfoBusiness source, FileInfoBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new FileInfoBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Part = source.Part;
                destination.SubDirectory = source.SubDirectory;
                destination.Status = source.Status;
                destination.EntityGuid = source.EntityGuid;
                destination.Url = source.Url;
                destination.Crc = source.Crc;
                destination.FileLen = source.FileLen;
                destination.FileName = source.FileName;
                destination.FullPath = source.FullPath;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Reverse of the WebFileInfo mapping above. Both must list the same eleven fields, or a
        /// value is lost on a round trip through WebFileInfo.
        /// </summary>
        public FileInfoBusiness Map(WebFileInfo source, FileInfoBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new FileInfoBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Part = source.Part;
                destination.SubDirectory = source.SubDirectory;
                destination.Status = source.Status;
                destination.EntityGuid = source.EntityGuid;
                destination.Url = source.Url;
                destination.Crc = source.Crc;
                destination.FileLen = source.FileLen;
                destination.FileName = source.FileName;
                destination.FullPath = source.FullPath;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Drops the retry bookkeeping. ReTryCount and NextTryCount have no counterpart in
        /// FileInfoBusiness, so only the eleven shared fields are copied.
        /// </summary>
        public FileInfoBusiness Map(FileInfoReTryDownloadBusiness source, FileInfoBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new FileInfoBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Part = source.Part;
                destination.SubDirectory = source.SubDirectory;
                destination.Status = source.Status;
                destination.EntityGuid = source.EntityGuid;
                destination.Url = source.Url;
                destination.Crc = source.Crc;
                destination.FileLen = source.FileLen;
                destination.FileName = source.FileName;
                destination.FullPath = source.FullPath;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// ReTryCount and NextTryCount are not assigned here. A new destination starts with their
        /// default values, and a passed-in destination keeps its current counts. For example,
        /// mapping onto an entry whose ReTryCount is 3 refreshes Url, Status and the rest but
        /// leaves the count at 3.
        /// </summary>
        public FileInfoReTryDownloadBusiness Map(FileInfoBusiness source, FileInfoReTryDownloadBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new FileInfoReTryDownloadBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Part = source.Part;
                destination.SubDirectory = source.SubDirectory;
                destination.Status = source.Status;
                destination.EntityGuid = source.EntityGuid;
                destination.Url = source.Url;
                destination.Crc = source.Crc;
                destination.FileLen = source.FileLen;
                destination.FileName = source.FileName;
                destination.FullPath = source.FullPath;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// This is the only overload that copies all thirteen fields, including both retry
        /// counters. Its order differs from the others, but each assignment stands alone.
        /// </summary>
        public FileInfoReTryDownloadBusiness Map(FileInfoReTryDownloadBusiness source, FileInfoReTryDownloadBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new FileInfoReTryDownloadBusiness();
                destination.Guid = source.Guid;
                destination.Crc = source.Crc;
                destination.FileLen = source.FileLen;
                destination.FileName = source.FileName;
                destination.FullPath = source.FullPath;
                destination.Modified = source.Modified;
                destination.Part = source.Part;
                destination.SubDirectory = source.SubDirectory;
                destination.Status = source.Status;
                destination.EntityGuid = source.EntityGuid;
                destination.Url = source.Url;
                // Both counters are copied only in this direction. Any retry state on the source
                // is lost when it passes through FileInfoBusiness.
                destination.ReTryCount = source.ReTryCount;
                destination.NextTryCount = source.NextTryCount;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Copies a list of retry entries into retry entries, so the counters survive.
        /// </summary>
        public List<FileInfoReTryDownloadBusiness> MapList(IEnumerable<FileInfoReTryDownloadBusiness> source, List<FileInfoReTryDownloadBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Three MapList overloads take IEnumerable&lt;FileInfoBusiness&gt; and differ only in the
        /// destination list type. A caller picks one by passing a typed destination, and leaving it
        /// out names none of them.
        /// </summary>
        public List<FileInfoBusiness> MapList(IEnumerable<FileInfoBusiness> source, List<FileInfoBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Converts retry entries to plain business entries, losing both counters as the
        /// single-item Map does.
        /// </summary>
        public List<FileInfoBusiness> MapList(IEnumerable<FileInfoReTryDownloadBusiness> source, List<FileInfoBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Converts web entities to business entries.
        /// </summary>
        public List<FileInfoBusiness> MapList(IEnumerable<WebFileInfo> source, List<FileInfoBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Retry counters in the results come only from the destination entries, or are defaults
        /// for new ones, because the single-item Map never sets them.
        /// </summary>
        public List<FileInfoReTryDownloadBusiness> MapList(IEnumerable<FileInfoBusiness> source, List<FileInfoReTryDownloadBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
