/*
 * Maps shortcut records between ShortCutBusiness and WebShortCut in both directions, and from one
 * ShortCutBusiness onto another. Twelve fields are assigned straight from the source: Guid,
 * Modified, FormName, Name, ShortCutKey, Func, CashierGuid, Description, ImageSrc, Enable, Visable
 * and SubItems. BackColor and ForeColor are not taken from the source; each overload sets them to
 * an empty string. Each Map overload returns null for a null source, fills a supplied or new
 * destination, and logs exceptions instead of throwing them. The MapList overloads go through
 * MapperUtilities.MapList with this mapper.
 */
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// Stateless. All three Map overloads assign the same fields and blank the same two colour
    /// fields.
    /// </summary>
    public class ShortCutMapper : IItemMapper<ShortCutBusiness, WebShortCut>, IItemMapper<ShortCutBusiness, ShortCutBusiness>,
        IItemMapper<WebShortCut, ShortCutBusiness>
    {
        public ShortCutMapper()
        {
        }

        /// <summary>
        /// A shared instance created once at type initialization. Only this class can replace it,
        /// though the public constructor allows more.
        /// </summary>
        public static ShortCutMapper Instance { get; private set; } = new ShortCutMapper();

        /// <summary>
        /// Business-to-web direction. A supplied WebShortCut is modified in place and returned, and
        /// a new one is made when destination is null.
        /// </summary>
        public WebShortCut Map(ShortCutBusiness source, WebShortCut destination = null)
        {
            try
            {
                // A null source returns null, and a supplied destination keeps all its previous
                // values, including its colours.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebShortCut();

                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.FormName = source.FormName;

                destination.Name = source.Name;

                destination.ShortCutKey = source.ShortCutKey;

                destination.Func = source.Func;

                destination.CashierGuid = source.CashierGuid;

                destination.Description = source.Description;

                // The colour fields are set to an empty string instead of the source values. A
                // destination that already had colours loses them here, in every direction.
                destination.BackColor = "";

                destination.ForeColor = "";

                destination.ImageSrc = source.ImageSrc;

                destination.Enable = source.Enable;

                destination.Visable = source.Visable;

                // SubItems is assigned directly from the source with no per-item mapping in this
                // method.
                destination.SubItems = source.SubItems;
            }
            catch (Exception exception)
            {
                // The exception is logged and swallowed. Fields before the failing one stay
                // assigned, and later ones, possibly including the colour reset, are skipped.
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        /// <summary>
        /// Passes the ShortCutBusiness sequence, this mapper and the optional list to
        /// MapperUtilities.MapList, and returns its result.
        /// </summary>
        public List<WebShortCut> MapList(IEnumerable<ShortCutBusiness> source, List<WebShortCut> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Same-type overload. It copies the twelve fields onto a new or existing ShortCutBusiness
        /// and also clears its BackColor and ForeColor.
        /// </summary>
        public ShortCutBusiness Map(ShortCutBusiness source, ShortCutBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ShortCutBusiness();

                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.FormName = source.FormName;

                destination.Name = source.Name;

                destination.ShortCutKey = source.ShortCutKey;

                destination.Func = source.Func;

                destination.CashierGuid = source.CashierGuid;

                destination.Description = source.Description;

                destination.BackColor = "";

                destination.ForeColor = "";

                destination.ImageSrc = source.ImageSrc;

                destination.Enable = source.Enable;

                destination.Visable = source.Visable;

                destination.SubItems = source.SubItems;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        public List<ShortCutBusiness> MapList(IEnumerable<ShortCutBusiness> source,
            List<ShortCutBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web-to-business direction. It uses the same field list and the same empty colour values
        /// as the other two overloads.
        /// </summary>
        public ShortCutBusiness Map(WebShortCut source, ShortCutBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ShortCutBusiness();

                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.FormName = source.FormName;

                destination.Name = source.Name;

                destination.ShortCutKey = source.ShortCutKey;

                destination.Func = source.Func;

                destination.CashierGuid = source.CashierGuid;

                destination.Description = source.Description;

                destination.BackColor = "";

                destination.ForeColor = "";

                destination.ImageSrc = source.ImageSrc;

                destination.Enable = source.Enable;

                destination.Visable = source.Visable;

                destination.SubItems = source.SubItems;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        /// <summary>
        /// List form of the web-to-business direction, delegated to MapperUtilities.MapList with
        /// this mapper.
        /// </summary>
        public List<ShortCutBusiness> MapList(IEnumerable<WebShortCut> source,
            List<ShortCutBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
