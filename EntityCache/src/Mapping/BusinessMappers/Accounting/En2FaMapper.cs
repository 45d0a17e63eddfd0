/*
 * Maps En2Fa records, which have five properties (Guid, Modified, LName, FName and Status),
 * between the business and wire types and from one business instance to another. Each Map reuses a
 * supplied destination or creates one, assigns the five values and returns it; a null source
 * returns null. The MapList overloads pass this shared instance to MapperUtilities.MapList as the
 * item mapper.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class En2FaMapper : IItemMapper<En2FaBusiness, WebEn2Fa>,
                               IItemMapper<En2FaBusiness, En2FaBusiness>,
                               IItemMapper<WebEn2Fa, En2FaBusiness>
    {
        /// <summary>
        /// Shared instance. The class has no fields, so one object is enough.
        /// </summary>
        public static En2FaMapper Instance { get; private set; } = new En2FaMapper();

        /// <summary>
        /// Example: mapping a business record that has LName and FName set onto an existing
        /// WebEn2Fa overwrites those two, plus Guid, Modified and Status, and returns that same
        /// WebEn2Fa.
        /// </summary>
        public WebEn2Fa Map(En2FaBusiness source, WebEn2Fa destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebEn2Fa();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.LName = source.LName;
                destination.FName = source.FName;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                // Any exception during the assignments is logged and swallowed, so the result may
                // hold only some of the five values.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public En2FaBusiness Map(En2FaBusiness source, En2FaBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new En2FaBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.LName = source.LName;
                destination.FName = source.FName;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public En2FaBusiness Map(WebEn2Fa source, En2FaBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new En2FaBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.LName = source.LName;
                destination.FName = source.FName;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// This overload and the next both accept IEnumerable&lt;En2FaBusiness&gt;. The destination
        /// list type decides the target, so it must be passed, or be a typed null, to avoid an
        /// ambiguous call.
        /// </summary>
        public List<WebEn2Fa> MapList(IEnumerable<En2FaBusiness> source, List<WebEn2Fa> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<En2FaBusiness> MapList(IEnumerable<En2FaBusiness> source, List<En2FaBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<En2FaBusiness> MapList(IEnumerable<WebEn2Fa> source, List<En2FaBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
