/*
 * Converts contact-form records between the business type ContactUsBusiness and the web type
 * WebContactUs in both directions, and copies one ContactUsBusiness into another. Each single-item
 * Map either fills a destination the caller passes in or creates a new one, copying a fixed set of
 * properties one by one. Each MapList overload hands a sequence to MapperUtilities.MapList with
 * this object as the item mapper. The class has no fields, so calls share no state through
 * Instance. Exceptions raised while copying are logged through WebErrorLog.ErrorLogInstance and
 * swallowed, and callers get back whatever was assigned before the failure.
 */
using EntityCache.Business;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// The three IItemMapper implementations differ only in parameter types, so the compiler picks
    /// a Map overload from the static types of source and destination. Calling Map with only a
    /// ContactUsBusiness argument matches both the business-to-web and the business-to-business
    /// overload equally and does not compile. Pass a typed destination, even a cast null, or call
    /// through the IItemMapper interface.
    /// </summary>
    public class ContactUsMapper : IItemMapper<ContactUsBusiness, WebContactUs>, IItemMapper<ContactUsBusiness, ContactUsBusiness>, IItemMapper<WebContactUs, ContactUsBusiness>
    {
        /// <summary>
        /// Created once when the type is initialised, and the private setter keeps other code from
        /// replacing it. Because the class has no fields, every caller can use this one object.
        /// </summary>
        public static ContactUsMapper Instance { get; private set; } = new ContactUsMapper();

        /// <summary>
        /// Copies a ContactUsBusiness onto a WebContactUs. Unlike the other two Map overloads, this
        /// one does not assign DateSh, so a supplied destination keeps its own DateSh and a new one
        /// keeps whatever WebContactUs starts with.
        /// </summary>
        public WebContactUs Map(ContactUsBusiness source, WebContactUs destination = null)
        {
            try
            {
                // A null source yields null even when a destination was passed in. The supplied
                // object is left untouched and is not returned, so callers must use the result
                // rather than rely on their own reference.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // When a destination is supplied, the copy happens in place, so any of its
                // properties that the assignments below do not touch keep their earlier values.
                destination = destination ?? new WebContactUs();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Address = source.Address;
                destination.CodeMeli = source.CodeMeli;
                destination.DateBirth = source.DateBirth;
                destination.DateM = source.DateM;
                destination.Description = source.Description;
                destination.Email = source.Email;
                destination.Family = source.Family;
                destination.Fax = source.Fax;
                destination.Jensiat = source.Jensiat;
                destination.Message = source.Message;
                destination.Mob = source.Mob;
                destination.Mob2 = source.Mob2;
                destination.NahveAshnaee = source.NahveAshnaee;
                destination.Name = source.Name;
                destination.Ostan = source.Ostan;
                destination.SabegheKari = source.SabegheKari;
                destination.Senf = source.Senf;
                destination.Shahrestan = source.Shahrestan;
                destination.Shoghl = source.Shoghl;
                destination.Subject = source.Subject;
                destination.Tahsilat = source.Tahsilat;
                destination.Tel = source.Tel;
                destination.Tel2 = source.Tel2;
                destination.Type = source.Type;
                destination.WebSite = source.WebSite;
                destination.Zip = source.Zip;
                destination.Ip = source.Ip;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            // This is reached after a full copy or after a logged exception. After an exception
            // the object carries only the assignments made before the throw: if reading Address
            // failed, Guid and Modified are set but Address and everything after it are not.
            return destination;
        }

        /// <summary>
        /// List form of the business-to-web mapping. It passes this instance to
        /// MapperUtilities.MapList as the IItemMapper for that type pair, so the rules for null or
        /// reused lists are set there.
        /// </summary>
        public List<WebContactUs> MapList(IEnumerable<ContactUsBusiness> source, List<WebContactUs> destination = null) => 
            MapperUtilities.MapList<ContactUsBusiness, WebContactUs>(source, this, destination);

        /// <summary>
        /// Copies one ContactUsBusiness into another, including DateSh. With no destination it
        /// produces a new ContactUsBusiness holding the source's values.
        /// </summary>
        public ContactUsBusiness Map(ContactUsBusiness source, ContactUsBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new ContactUsBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Address = source.Address;
                destination.CodeMeli = source.CodeMeli;
                destination.DateBirth = source.DateBirth;
                destination.DateM = source.DateM;
                destination.DateSh = source.DateSh;
                destination.Description = source.Description;
                destination.Email = source.Email;
                destination.Family = source.Family;
                destination.Fax = source.Fax;
                destination.Jensiat = source.Jensiat;
                destination.Message = source.Message;
                destination.Mob = source.Mob;
                destination.Mob2 = source.Mob2;
                destination.NahveAshnaee = source.NahveAshnaee;
                destination.Name = source.Name;
                destination.Ostan = source.Ostan;
                destination.SabegheKari = source.SabegheKari;
                destination.Senf = source.Senf;
                destination.Shahrestan = source.Shahrestan;
                destination.Shoghl = source.Shoghl;
                destination.Subject = source.Subject;
                destination.Tahsilat = source.Tahsilat;
                destination.Tel = source.Tel;
                destination.Tel2 = source.Tel2;
                destination.Type = source.Type;
                destination.WebSite = source.WebSite;
                destination.Zip = source.Zip;
                destination.Ip = source.Ip;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        public List<ContactUsBusiness> MapList(IEnumerable<ContactUsBusiness> source, List<ContactUsBusiness> destination = null) => 
            MapperUtilities.MapList<ContactUsBusiness, ContactUsBusiness>(source, this, destination);

        /// <summary>
        /// Copies a WebContactUs back into a ContactUsBusiness. This direction reads DateSh from
        /// the web object, which the business-to-web overload never writes.
        /// </summary>
        public ContactUsBusiness Map(WebContactUs source, ContactUsBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new ContactUsBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Address = source.Address;
                destination.CodeMeli = source.CodeMeli;
                destination.DateBirth = source.DateBirth;
                destination.DateM = source.DateM;
                destination.DateSh = source.DateSh;
                destination.Description = source.Description;
                destination.Email = source.Email;
                destination.Family = source.Family;
                destination.Fax = source.Fax;
                destination.Jensiat = source.Jensiat;
                destination.Message = source.Message;
                destination.Mob = source.Mob;
                destination.Mob2 = source.Mob2;
                destination.NahveAshnaee = source.NahveAshnaee;
                destination.Name = source.Name;
                destination.Ostan = source.Ostan;
                destination.SabegheKari = source.SabegheKari;
                destination.Senf = source.Senf;
                destination.Shahrestan = source.Shahrestan;
                destination.Shoghl = source.Shoghl;
                destination.Subject = source.Subject;
                destination.Tahsilat = source.Tahsilat;
                destination.Tel = source.Tel;
                destination.Tel2 = source.Tel2;
                destination.Type = source.Type;
                destination.WebSite = source.WebSite;
                destination.Zip = source.Zip;
                destination.Ip = source.Ip;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// List form of the web-to-business mapping. It passes this instance as the mapper for the
        /// WebContactUs to ContactUsBusiness pair.
        /// </summary>
        public List<ContactUsBusiness> MapList(IEnumerable<WebContactUs> source, List<ContactUsBusiness> destination = null) =>
            MapperUtilities.MapList<WebContactUs, ContactUsBusiness>(source, this, destination);
    }
}
