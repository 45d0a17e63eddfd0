/*
 * Maps upload file records between the business type and the web type, and copies one business
 * record onto another, using three Map overloads with identical bodies apart from the types. Each
 * overload returns null for a null source. Otherwise it fills the supplied destination, or a new
 * one, with fifteen properties: identity, name and Crc, chunk bounds, part counters, paths, retry
 * count, insert time and the related entity Guid. Exceptions raised while assigning are logged
 * through WebErrorLog and swallowed, so a partly filled object can come back. MapList runs
 * sequences through MapperUtilities.MapList with this instance.
 */
namespace EntityCache.Mapping.BusinessMappers.Upload
{
    using System;
    using System.Collections.Generic;
    using EntityCache.Business;
    using PacketParser.Entities;
    using PacketParser.Mapping;

    /// <summary>
    /// Because one class implements all three IItemMapper pairings, the same object serves uploads
    /// in both directions and business-to-business copies.
    /// </summary>
    public class UploadFileMapper : IItemMapper<UploadFileBusiness, WebUploadFile>
        , IItemMapper<UploadFileBusiness, UploadFileBusiness>
        , IItemMapper<WebUploadFile, UploadFileBusiness>
    {
        /// <summary>
        /// Single shared mapper, built when the type is first used. It holds no fields, so calls
        /// through it do not affect one another via the mapper.
        /// </summary>
        public static UploadFileMapper Instance { get; private set; } = new UploadFileMapper();

        public WebUploadFile Map(UploadFileBusiness source, WebUploadFile destination = null)
        {
            try
            {
                if (source == null)
                {
                    // A null source returns null and does not touch a destination the caller
                    // passed in.
                    destination = null;
                    return destination;
                }

                // Reusing an existing destination overwrites only the properties listed below.
                destination = destination ?? new WebUploadFile();

                destination.Id = source.Id;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Crc = source.Crc;
                // FileManagementParts is assigned directly. The parts are not passed through
                // UploadFilePartMapper here.
                destination.FileManagementParts = source.FileManagementParts;
                // MinChunk and MaxChunk are copied as they are. Nothing here checks that MinChunk
                // is not greater than MaxChunk.
                destination.MinChunk = source.MinChunk;
                destination.MaxChunk = source.MaxChunk;
                destination.UrlPath = source.UrlPath;
                // PartCount and PartSent are copied separately, so a source with PartSent above
                // PartCount produces a destination that is the same.
                destination.PartCount = source.PartCount;
                destination.PartSent = source.PartSent;
                destination.SubDirectory = source.SubDirectory;
                destination.RetryCount = source.RetryCount;
                destination.InsertTime = source.InsertTime;
                destination.EntityGuid = source.EntityGuid;
            }
            catch (Exception ex)
            {
                // Swallowed after logging. For example, if the Crc setter throws, Id, Guid,
                // Modified and Name are already set, but FileManagementParts through EntityGuid
                // keep their earlier values.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<WebUploadFile> MapList(IEnumerable<UploadFileBusiness> source, List<WebUploadFile> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business-to-business overload, used to clone a record or refresh an existing instance
        /// from another. Passing the same object twice only reassigns each property to itself.
        /// </summary>
        public UploadFileBusiness Map(UploadFileBusiness source, UploadFileBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new UploadFileBusiness();

                destination.Id = source.Id;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Crc = source.Crc;
                destination.FileManagementParts = source.FileManagementParts;
                destination.MinChunk = source.MinChunk;
                destination.MaxChunk = source.MaxChunk;
                destination.UrlPath = source.UrlPath;
                destination.PartCount = source.PartCount;
                destination.PartSent = source.PartSent;
                destination.SubDirectory = source.SubDirectory;
                destination.RetryCount = source.RetryCount;
                destination.InsertTime = source.InsertTime;
                destination.EntityGuid = source.EntityGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<UploadFileBusiness> MapList(IEnumerable<UploadFileBusiness> source, List<UploadFileBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload reads from the web type. It copies the same fifteen properties in the same
        /// order, so a failure stops at the same point in every direction.
        /// </summary>
        public UploadFileBusiness Map(WebUploadFile source, UploadFileBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new UploadFileBusiness();

                destination.Id = source.Id;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Crc = source.Crc;
                destination.FileManagementParts = source.FileManagementParts;
                destination.MinChunk = source.MinChunk;
                destination.MaxChunk = source.MaxChunk;
                destination.UrlPath = source.UrlPath;
                destination.PartCount = source.PartCount;
                destination.PartSent = source.PartSent;
                destination.SubDirectory = source.SubDirectory;
                destination.RetryCount = source.RetryCount;
                destination.InsertTime = source.InsertTime;
                destination.EntityGuid = source.EntityGuid;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<UploadFileBusiness> MapList(IEnumerable<WebUploadFile> source,
            List<UploadFileBusiness> destination = null)
        {
            // The WebUploadFile element type of the source makes this call use the web-to-business
            // Map above.
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
