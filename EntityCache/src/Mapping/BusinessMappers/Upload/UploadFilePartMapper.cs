/*
 * Converts upload file part records between the business type and the web type, and copies a
 * business part onto another, through three Map overloads. Each overload gives null for a null
 * source. For any other source it copies Guid, Modified, Order, FileId, RetryCount, IsSent and
 * NextTry onto the supplied destination or a new instance and returns it. Exceptions during the
 * copy are logged through WebErrorLog and not raised. The MapList methods pass this shared
 * instance to MapperUtilities.MapList to handle sequences.
 */
namespace EntityCache.Mapping.BusinessMappers.Upload
{
    using System;
    using System.Collections.Generic;
    using EntityCache.Business;
    using PacketParser.Entities;
    using PacketParser.Mapping;

    public class UploadFilePartMapper : IItemMapper<UploadFilePartBusiness, WebUploadFilePart>
        , IItemMapper<UploadFilePartBusiness, UploadFilePartBusiness>
        , IItemMapper<WebUploadFilePart, UploadFilePartBusiness>
    {
        /// <summary>
        /// Shared instance created on first use. It keeps no data of its own between calls.
        /// </summary>
        public static UploadFilePartMapper Instance { get; private set; } = new UploadFilePartMapper();

        public WebUploadFilePart Map(UploadFilePartBusiness source, WebUploadFilePart destination = null)
        {
            try
            {
                if (source == null)
                {
                    // Returns null for a null source even if a destination was passed. That
                    // destination keeps its current values.
                    destination = null;
                    return destination;
                }

                // A supplied destination is changed in place. Properties not assigned below are
                // left as they were.
                destination = destination ?? new WebUploadFilePart();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Order = source.Order;
                // FileId is copied as a plain value. This method does not look up or check the
                // file it refers to.
                destination.FileId = source.FileId;
                destination.RetryCount = source.RetryCount;
                // IsSent, RetryCount and NextTry are copied together but not checked against one
                // another, so the destination keeps whatever combination the source had.
                destination.IsSent = source.IsSent;
                destination.NextTry = source.NextTry;
            }
            catch (Exception ex)
            {
                // Logged and swallowed. If the RetryCount setter throws, Guid, Modified, Order and
                // FileId are copied, while IsSent and NextTry keep their earlier values.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<WebUploadFilePart> MapList(IEnumerable<UploadFilePartBusiness> source, List<WebUploadFilePart> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Copies one business part onto another, or into a new instance when no destination is
        /// given.
        /// </summary>
        public UploadFilePartBusiness Map(UploadFilePartBusiness source, UploadFilePartBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new UploadFilePartBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Order = source.Order;
                destination.FileId = source.FileId;
                destination.RetryCount = source.RetryCount;
                destination.IsSent = source.IsSent;
                destination.NextTry = source.NextTry;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<UploadFilePartBusiness> MapList(IEnumerable<UploadFilePartBusiness> source, List<UploadFilePartBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload reads from the web type. It follows the same null, reuse and error rules
        /// as the other two.
        /// </summary>
        public UploadFilePartBusiness Map(WebUploadFilePart source, UploadFilePartBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new UploadFilePartBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Order = source.Order;
                destination.FileId = source.FileId;
                destination.RetryCount = source.RetryCount;
                destination.IsSent = source.IsSent;
                destination.NextTry = source.NextTry;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<UploadFilePartBusiness> MapList(IEnumerable<WebUploadFilePart> source,
            List<UploadFilePartBusiness> destination = null)
        {
            // The source element type WebUploadFilePart makes this call use the web-to-business
            // Map above.
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
