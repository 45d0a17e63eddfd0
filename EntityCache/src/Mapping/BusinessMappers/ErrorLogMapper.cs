/*
 * Converts error-log records between ErrorLogBusiness and WebErrorLog and copies one
 * ErrorLogBusiness into another. Every direction assigns the same twenty-nine properties in the
 * same order, with Guid and Modified last. Each Map returns null for a null source; otherwise it
 * fills the given destination or a new one. An exception during copying goes to
 * WebErrorLog.ErrorLogInstance.StartLog, on the same type this mapper produces, and the partly
 * filled destination is returned. MapList overloads forward sequences to MapperUtilities.MapList
 * with this mapper, and since the class has no fields, the shared Instance holds no per-call
 * state.
 */
using EntityCache.Business;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    public class ErrorLogMapper : IItemMapper<ErrorLogBusiness, WebErrorLog>, IItemMapper<ErrorLogBusiness, ErrorLogBusiness>, IItemMapper<WebErrorLog, ErrorLogBusiness>
    {
        /// <summary>
        /// Created once when the type is initialised; the private setter stops other code from
        /// swapping it.
        /// </summary>
        public static ErrorLogMapper Instance { get; private set; } = new ErrorLogMapper();

        /// <summary>
        /// Business-to-web copy. A call with only an ErrorLogBusiness argument fits this overload
        /// and the business-to-business one equally, so it does not compile without a typed
        /// destination.
        /// </summary>
        public WebErrorLog Map(ErrorLogBusiness source, WebErrorLog destination = null)
        {
            try
            {
                // For a null source the result is null, and a supplied destination is neither
                // changed nor returned.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // Filling a caller's object in place leaves any of its properties outside the
                // twenty-nine below at their earlier values.
                destination = destination ?? new WebErrorLog();
                destination.FuncName = source.FuncName;
                destination.Date = source.Date;
                destination.Time = source.Time;
                destination.AndroidIme = source.AndroidIme;
                destination.CpuSerial = source.CpuSerial;
                destination.HardSerial = source.HardSerial;
                destination.LKSerial = source.LKSerial;
                destination.CustInfo = source.CustInfo;
                destination.ClassName = source.ClassName;
                destination.Source = source.Source;
                destination.Version = source.Version;
                destination.ScreenShot = source.ScreenShot;
                destination.Fatal = source.Fatal;
                destination.GroupingID = source.GroupingID;
                destination.ExceptionType = source.ExceptionType;
                destination.ExceptionPlace = source.ExceptionPlace;
                destination.Ip = source.Ip;
                destination.HashAll = source.HashAll;
                destination.Path = source.Path;
                destination.LoggerVersion = source.LoggerVersion;
                destination.ExceptionMessage = source.ExceptionMessage;
                destination.RefrencedID = source.RefrencedID;
                destination.ExceptionError = source.ExceptionError;
                destination.StackTrace = source.StackTrace;
                destination.Description = source.Description;
                destination.FlowStackTrace = source.FlowStackTrace;
                destination.MaxCountPerTime = source.MaxCountPerTime;
                // Guid and Modified are written last. If any earlier assignment throws, the
                // returned object keeps the destination's previous Guid and Modified, or the
                // defaults of a new WebErrorLog.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            // After a logged exception this still hands back the destination, which may be only
            // partly filled, and the caller sees no exception.
            return destination;
        }

        /// <summary>
        /// Forwards an ErrorLogBusiness sequence to MapperUtilities.MapList with this instance as
        /// the mapper for the ErrorLogBusiness to WebErrorLog pair.
        /// </summary>
        public List<WebErrorLog> MapList(IEnumerable<ErrorLogBusiness> source, List<WebErrorLog> destination = null) => 
            MapperUtilities.MapList<ErrorLogBusiness, WebErrorLog>(source, this, destination);

        /// <summary>
        /// Business-to-business copy over the same twenty-nine properties. With no destination it
        /// yields a new ErrorLogBusiness holding the source's values.
        /// </summary>
        public ErrorLogBusiness Map(ErrorLogBusiness source, ErrorLogBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // A supplied ErrorLogBusiness is overwritten in place; a new one is created only
                // when none is given.
                destination = destination ?? new ErrorLogBusiness();

                destination.FuncName = source.FuncName;
                destination.Date = source.Date;
                destination.Time = source.Time;
                destination.AndroidIme = source.AndroidIme;
                destination.CpuSerial = source.CpuSerial;
                destination.HardSerial = source.HardSerial;
                destination.LKSerial = source.LKSerial;
                destination.CustInfo = source.CustInfo;
                destination.ClassName = source.ClassName;
                destination.Source = source.Source;
                destination.Version = source.Version;
                destination.ScreenShot = source.ScreenShot;
                destination.Fatal = source.Fatal;
                destination.GroupingID = source.GroupingID;
                destination.ExceptionType = source.ExceptionType;
                destination.ExceptionPlace = source.ExceptionPlace;
                destination.Ip = source.Ip;
                destination.HashAll = source.HashAll;
                destination.Path = source.Path;
                destination.LoggerVersion = source.LoggerVersion;
                destination.ExceptionMessage = source.ExceptionMessage;
                destination.RefrencedID = source.RefrencedID;
                destination.ExceptionError = source.ExceptionError;
                destination.StackTrace = source.StackTrace;
                destination.Description = source.Description;
                destination.FlowStackTrace = source.FlowStackTrace;
                destination.MaxCountPerTime = source.MaxCountPerTime;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        public List<ErrorLogBusiness> MapList(IEnumerable<ErrorLogBusiness> source, List<ErrorLogBusiness> destination = null) => 
            MapperUtilities.MapList<ErrorLogBusiness, ErrorLogBusiness>(source, this, destination);

        /// <summary>
        /// Web-to-business copy, reading the same properties back from a WebErrorLog in the same
        /// order.
        /// </summary>
        public ErrorLogBusiness Map(WebErrorLog source, ErrorLogBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // As in the other overloads, Guid and Modified come last here, so a failure
                // part-way leaves the business object's own Guid and Modified in place.
                destination = destination ?? new ErrorLogBusiness();

                destination.FuncName = source.FuncName;
                destination.Date = source.Date;
                destination.Time = source.Time;
                destination.AndroidIme = source.AndroidIme;
                destination.CpuSerial = source.CpuSerial;
                destination.HardSerial = source.HardSerial;
                destination.LKSerial = source.LKSerial;
                destination.CustInfo = source.CustInfo;
                destination.ClassName = source.ClassName;
                destination.Source = source.Source;
                destination.Version = source.Version;
                destination.ScreenShot = source.ScreenShot;
                destination.Fatal = source.Fatal;
                destination.GroupingID = source.GroupingID;
                destination.ExceptionType = source.ExceptionType;
                destination.ExceptionPlace = source.ExceptionPlace;
                destination.Ip = source.Ip;
                destination.HashAll = source.HashAll;
                destination.Path = source.Path;
                destination.LoggerVersion = source.LoggerVersion;
                destination.ExceptionMessage = source.ExceptionMessage;
                destination.RefrencedID = source.RefrencedID;
                destination.ExceptionError = source.ExceptionError;
                destination.StackTrace = source.StackTrace;
                destination.Description = source.Description;
                destination.FlowStackTrace = source.FlowStackTrace;
                destination.MaxCountPerTime = source.MaxCountPerTime;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// List form of the web-to-business copy, again routed through MapperUtilities.MapList with
        /// this mapper.
        /// </summary>
        public List<ErrorLogBusiness> MapList(IEnumerable<WebErrorLog> source, List<ErrorLogBusiness> destination = null) =>
            MapperUtilities.MapList<WebErrorLog, ErrorLogBusiness>(source, this, destination);
    }
}
