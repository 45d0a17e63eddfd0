/*
 * Copies the eight listed AndroidPrintStyle properties from one instance onto another, or onto a
 * new one; the static Instance serves callers, and MapList hands sequences to
 * MapperUtilities.MapList with this mapper.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers
{
    using PacketParser.Mapping;

	public class AndroidPrintStyleMapper : IItemMapper<AndroidPrintStyle, AndroidPrintStyle>
	{
		public AndroidPrintStyle Map(AndroidPrintStyle source, AndroidPrintStyle destination = null)
		{
            try
            {
                // A null source returns null and leaves any supplied destination as it was.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A supplied destination is updated in place and returned; otherwise a new one is
                // created.
                destination = destination ?? new AndroidPrintStyle();

                destination.Name = source.Name;
                destination.Delay = source.Delay;
                destination.PrintType = source.PrintType;
                destination.PrintFormat = source.PrintFormat;
                destination.ConnectoinType = source.ConnectoinType;
                destination.ConnectionValue = source.ConnectionValue;
                destination.Html = source.Html;
                destination.UserId = source.UserId;
            }
            catch (System.Exception exception)
            {
                // Copy errors are logged and not rethrown, so the destination is returned however
                // far it was filled.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

		public List<AndroidPrintStyle> MapList(IEnumerable<AndroidPrintStyle> source, List<AndroidPrintStyle> destination = null)
		{
			return MapperUtilities.MapList(source, this, destination);
		}

        /// <summary>
        /// Singleton Pattern
        /// </summary>
        public static AndroidPrintStyleMapper Instance { get; private set; } = new AndroidPrintStyleMapper();
	}
}
