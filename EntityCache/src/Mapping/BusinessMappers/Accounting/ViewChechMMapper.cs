/*
 * Copies check records from business objects to web objects, from web objects to business objects,
 * and from one business object to another, using three Map overloads that assign an identical list
 * of properties in the same order. Each Map returns null for a null source. Otherwise it fills the
 * destination it is given, or a newly created one, and on any exception it logs the error and
 * returns the object as far as it got. Each Map is followed by a MapList overload that passes a
 * whole sequence and this mapper to MapperUtilities.MapList. Callers use the shared Instance,
 * since the class keeps no state between calls.
 */
using PacketParser;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class ViewChechMMapper :
        IItemMapper<ViewCheckMBusiness, WebViewCheckM>,
        IItemMapper<ViewCheckMBusiness, ViewCheckMBusiness>,
        IItemMapper<WebViewCheckM, ViewCheckMBusiness>
    {
        /// <summary>
        /// One instance is built when the type is initialized and reused by every caller; the class
        /// has no fields, and the private setter keeps outside code from replacing it.
        /// </summary>
        public static ViewChechMMapper Instance { get; private set; } = new ViewChechMMapper();

        /// <summary>
        /// A null source yields null even if a destination was passed, and that destination keeps
        /// whatever values it had. Each property is copied by plain assignment, with no conversion
        /// or validation. Paired fields such as DateSanad and DateSanadM, DateCheck and DateCheckM,
        /// and DateBargashtORVosol and DateBargashtORVosolM are copied independently, so neither is
        /// derived from the other and they only agree if they already agree in the source.
        /// </summary>
        public WebViewCheckM Map(ViewCheckMBusiness source, WebViewCheckM destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebViewCheckM();
                destination.Guid = source.Guid;
                destination.BankName = source.BankName;
                destination.Price = source.Price;
                destination.Status = source.Status;
                destination.STName = source.STName;
                destination.DateSanad = source.DateSanad;
                destination.DateSanadM = source.DateSanadM;
                destination.DateCheck = source.DateCheck;
                destination.DateCheckM = source.DateCheckM;
                destination.DateBargashtORVosol = source.DateBargashtORVosol;
                destination.DateBargashtORVosolM = source.DateBargashtORVosolM;
                destination.DateToPlace = source.DateToPlace;
                destination.Place = source.Place;
                destination.Description = source.Description;
                destination.Number = source.Number;
                destination.IDSanad = source.IDSanad;
                destination.GuidSanad = source.GuidSanad;
                destination.PardakhtGuid = source.PardakhtGuid;
                destination.Personal = source.Personal;
                destination.HesabNum = source.HesabNum;
                destination.CustomerFullName = source.CustomerFullName;
                destination.Aval2re = source.Aval2re;
                destination.PoshtNomreh = source.PoshtNomreh;
                destination.VisitorGuid = source.VisitorGuid;
                // Modified is assigned last, so if any earlier setter throws, a reused destination
                // keeps its previous Modified value while its leading properties already hold the
                // new data.
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. For example, a failure while setting
                // Place returns a destination whose properties from Guid through DateToPlace are
                // updated and whose properties from Place onward are not.
                ex.StartLog();
            }
            return destination;
        }

        /// <summary>
        /// The element types of source and destination pick this business-to-web pairing;
        /// MapperUtilities.MapList does the list work using this mapper.
        /// </summary>
        public List<WebViewCheckM> MapList(IEnumerable<ViewCheckMBusiness> source, List<WebViewCheckM> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// The business-to-business overload copies exactly the same properties as the other two
        /// directions and adds none of its own. Because the copy is shallow, a reference-typed
        /// property ends up shared by both objects.
        /// </summary>
        public ViewCheckMBusiness Map(ViewCheckMBusiness source, ViewCheckMBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ViewCheckMBusiness();
                destination.Guid = source.Guid;
                destination.BankName = source.BankName;
                destination.Price = source.Price;
                destination.Status = source.Status;
                destination.STName = source.STName;
                destination.DateSanad = source.DateSanad;
                destination.DateSanadM = source.DateSanadM;
                destination.DateCheck = source.DateCheck;
                destination.DateCheckM = source.DateCheckM;
                destination.DateBargashtORVosol = source.DateBargashtORVosol;
                destination.DateBargashtORVosolM = source.DateBargashtORVosolM;
                destination.DateToPlace = source.DateToPlace;
                destination.Place = source.Place;
                destination.Description = source.Description;
                destination.Number = source.Number;
                destination.IDSanad = source.IDSanad;
                destination.GuidSanad = source.GuidSanad;
                destination.PardakhtGuid = source.PardakhtGuid;
                destination.Personal = source.Personal;
                destination.HesabNum = source.HesabNum;
                destination.CustomerFullName = source.CustomerFullName;
                destination.Aval2re = source.Aval2re;
                destination.PoshtNomreh = source.PoshtNomreh;
                destination.VisitorGuid = source.VisitorGuid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            return destination;
        }

        /// <summary>
        /// This overload is chosen when both the sequence and the list hold the business type; the
        /// work is again delegated to MapperUtilities.MapList.
        /// </summary>
        public List<ViewCheckMBusiness> MapList(IEnumerable<ViewCheckMBusiness> source, List<ViewCheckMBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload uses the same property list and order as the other two, so a property
        /// added to one overload has to be added to all three to keep the directions symmetric.
        /// </summary>
        public ViewCheckMBusiness Map(WebViewCheckM source, ViewCheckMBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ViewCheckMBusiness();
                destination.Guid = source.Guid;
                destination.BankName = source.BankName;
                destination.Price = source.Price;
                destination.Status = source.Status;
                destination.STName = source.STName;
                destination.DateSanad = source.DateSanad;
                destination.DateSanadM = source.DateSanadM;
                destination.DateCheck = source.DateCheck;
                destination.DateCheckM = source.DateCheckM;
                destination.DateBargashtORVosol = source.DateBargashtORVosol;
                destination.DateBargashtORVosolM = source.DateBargashtORVosolM;
                destination.DateToPlace = source.DateToPlace;
                destination.Place = source.Place;
                destination.Description = source.Description;
                destination.Number = source.Number;
                destination.IDSanad = source.IDSanad;
                destination.GuidSanad = source.GuidSanad;
                destination.PardakhtGuid = source.PardakhtGuid;
                destination.Personal = source.Personal;
                destination.HesabNum = source.HesabNum;
                destination.CustomerFullName = source.CustomerFullName;
                destination.Aval2re = source.Aval2re;
                destination.PoshtNomreh = source.PoshtNomreh;
                destination.VisitorGuid = source.VisitorGuid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // As in the other overloads, a partly filled destination is returned after
                // logging, so a non-null result does not guarantee a complete copy.
                ex.StartLog();
            }
            return destination;
        }

        /// <summary>
        /// The web element type of source selects this overload; the result list holds business
        /// objects produced by the Map overload above.
        /// </summary>
        public List<ViewCheckMBusiness> MapList(IEnumerable<WebViewCheckM> source, List<ViewCheckMBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
