/*
 * Converts customer data between CusBusiness, WebCus, CusCompactBusiness and
 * EntityCache.Entities.Customer along six fixed directions. Two property sets are used. The three
 * mappings among CusBusiness and WebCus copy sixty properties, while the mappings into
 * CusCompactBusiness and from the Customer entity copy a twenty-nine property subset. Every Map
 * overload follows one shape: it returns null for a null source; otherwise it fills the caller's
 * destination or a new one, logs and swallows any exception, and returns the destination. Every
 * MapList overload forwards to MapperUtilities.MapList with this mapper, and the class keeps no
 * fields.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Customer
{
    /// <summary>
    /// Three overloads take a CusBusiness source and differ only in the destination type, so a call
    /// that omits the destination matches all three and does not compile. Pass a destination
    /// variable of the wanted type, even a typed null, or call through the IItemMapper interface
    /// for that pair to pick one overload.
    /// </summary>
    public class CustomerMapper :
        IItemMapper<CusBusiness, WebCus>,
        IItemMapper<CusBusiness, CusBusiness>,
        IItemMapper<WebCus, CusBusiness>,
        IItemMapper<CusBusiness, CusCompactBusiness>,
        IItemMapper<CusCompactBusiness, CusCompactBusiness>,
        IItemMapper<EntityCache.Entities.Customer, CusBusiness>
    {
        /// <summary>
        /// The shared instance is created once at type initialisation. Its setter is private, and
        /// nothing in this class reassigns it.
        /// </summary>
        public static CustomerMapper Instance { get;private set; } = new CustomerMapper();

        #region CusBusiness => WebCus
        /// <summary>
        /// Copies all sixty properties from the business customer onto a web customer. The order of
        /// assignments matters only when a setter throws, since the properties before the failing
        /// one are already set.
        /// </summary>
        public WebCus Map(CusBusiness source, WebCus destination = null)
        {
            try
            {
                // A null source returns null, not the passed destination, which stays untouched.
                // For example, Map(null, existingWebCus) returns null while existingWebCus keeps
                // every old value.
                if (source == null){
                    destination = null;
                    return destination;
                }

                // A supplied destination is updated in place and the same reference is returned,
                // so anything else holding that object sees the new values.
                destination = destination ?? new WebCus();
                // These sixty assignments match, name for name and in order, those of the two
                // other full mappings below. A property added to one of the three must be added to
                // the others to keep round trips aligned.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Family = source.Family;
                destination.Status = source.Status;
                destination.Code = source.Code;
                destination.Special = source.Special;
                destination.PicFace = source.PicFace;
                destination.PicSign = source.PicSign;
                destination.Address1 = source.Address1;
                destination.Address2 = source.Address2;
                destination.CodeMeli = source.CodeMeli;
                destination.Company = source.Company;
                destination.Date = source.Date;
                destination.Tell1 = source.Tell1;
                destination.DefPrice = source.DefPrice;
                destination.Description = source.Description;
                destination.EghtesadiNo = source.EghtesadiNo;
                destination.Etebar = source.Etebar;
                destination.EtebarCheck = source.EtebarCheck;
                destination.IdPath = source.IdPath;
                destination.IsBazaryab = source.IsBazaryab;
                destination.IsSupervisor = source.IsSupervisor;
                destination.Job = source.Job;
                destination.Location = source.Location;
                destination.Password = source.Password;
                destination.Rdate1 = source.Rdate1;
                destination.RDate2 = source.RDate2;
                destination.RDate3 = source.RDate3;
                destination.Rdate4 = source.Rdate4;
                destination.RDate5 = source.RDate5;
                destination.RSTR1 = source.RSTR1;
                destination.RSTR10 = source.RSTR10;
                destination.RSTR2 = source.RSTR2;
                destination.RSTR3 = source.RSTR3;
                destination.RSTR4 = source.RSTR4;
                destination.RSTR5 = source.RSTR5;
                destination.RSTR6 = source.RSTR6;
                destination.RSTR7 = source.RSTR7;
                destination.RSTR8 = source.RSTR8;
                destination.RSTR9 = source.RSTR9;
                destination.SupervisorGuid = source.SupervisorGuid;
                destination.FullName = source.FullName;
                destination.User = source.User;
                destination.Zip = source.Zip;
                destination.CustType = source.CustType;
                destination.TafsilGuid = source.TafsilGuid;
                destination.TafsilLevel = source.TafsilLevel;
                destination.GroupGuid = source.GroupGuid;
                destination.VisitorGuid = source.VisitorGuid;
                destination.TitleGuid = source.TitleGuid;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                destination.BPercent = source.BPercent;
                destination.InPlacePayment = source.InPlacePayment;
                destination.IsEtebari = source.IsEtebari;
            }
            catch(Exception ex){
                // Any exception from a getter, setter or constructor is logged through WebErrorLog
                // and swallowed. Control then falls through to the return.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            // Returns the filled destination. After a caught exception it may be only partly
            // filled, or it may be the caller's original argument, possibly null, if creating the
            // WebCus itself threw.
            return destination;
        }
        /// <summary>
        /// Forwards the sequence and the optional list to MapperUtilities.MapList, passing this as
        /// the IItemMapper for the CusBusiness to WebCus pair, so list conversion uses the overload
        /// above.
        /// </summary>
        public List<WebCus> MapList(IEnumerable<CusBusiness> source, List<WebCus> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion

        #region CusBusiness => CusBusiness
        /// <summary>
        /// Copies the same sixty properties between two CusBusiness objects. With a fresh
        /// destination, this gives a second object carrying the source's values. With source and
        /// destination being the same object, each property is assigned to itself.
        /// </summary>
        public CusBusiness Map(CusBusiness source, CusBusiness destination = null)
        {
            try
            {
                // Same null rule: the returned value is null, and any passed destination is not
                // modified.
                if (source == null){
                    destination = null;
                    return destination;
                }

                destination = destination ?? new CusBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Family = source.Family;
                destination.Status = source.Status;
                destination.Code = source.Code;
                destination.Special = source.Special;
                destination.PicFace = source.PicFace;
                destination.PicSign = source.PicSign;
                destination.Address1 = source.Address1;
                destination.Address2 = source.Address2;
                destination.CodeMeli = source.CodeMeli;
                destination.Company = source.Company;
                destination.Date = source.Date;
                destination.Tell1 = source.Tell1;
                destination.DefPrice = source.DefPrice;
                destination.Description = source.Description;
                destination.EghtesadiNo = source.EghtesadiNo;
                destination.Etebar = source.Etebar;
                destination.EtebarCheck = source.EtebarCheck;
                destination.IdPath = source.IdPath;
                destination.IsBazaryab = source.IsBazaryab;
                destination.IsSupervisor = source.IsSupervisor;
                destination.Job = source.Job;
                destination.Location = source.Location;
                destination.Password = source.Password;
                destination.Rdate1 = source.Rdate1;
                destination.RDate2 = source.RDate2;
                destination.RDate3 = source.RDate3;
                destination.Rdate4 = source.Rdate4;
                destination.RDate5 = source.RDate5;
                destination.RSTR1 = source.RSTR1;
                destination.RSTR10 = source.RSTR10;
                destination.RSTR2 = source.RSTR2;
                destination.RSTR3 = source.RSTR3;
                destination.RSTR4 = source.RSTR4;
                destination.RSTR5 = source.RSTR5;
                destination.RSTR6 = source.RSTR6;
                destination.RSTR7 = source.RSTR7;
                destination.RSTR8 = source.RSTR8;
                destination.RSTR9 = source.RSTR9;
                destination.SupervisorGuid = source.SupervisorGuid;
                destination.FullName = source.FullName;
                destination.User = source.User;
                destination.Zip = source.Zip;
                destination.CustType = source.CustType;
                destination.TafsilGuid = source.TafsilGuid;
                destination.TafsilLevel = source.TafsilLevel;
                destination.GroupGuid = source.GroupGuid;
                destination.VisitorGuid = source.VisitorGuid;
                destination.TitleGuid = source.TitleGuid;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                destination.BPercent = source.BPercent;
                destination.InPlacePayment = source.InPlacePayment;
                destination.IsEtebari = source.IsEtebari;
            }
            catch(Exception ex){
                // Logged and swallowed, as in the web mapping; a partly copied CusBusiness can be
                // returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// List form of the business-to-business copy, with this as the item mapper.
        /// </summary>
        public List<CusBusiness> MapList(IEnumerable<CusBusiness> source, List<CusBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion

        #region WebCus => CusBusiness
        /// <summary>
        /// Inverse of the CusBusiness to WebCus mapping, covering exactly the same sixty
        /// properties. Values sent out to WebCus and mapped back land in the same CusBusiness
        /// properties.
        /// </summary>
        public CusBusiness Map(WebCus source, CusBusiness destination = null)
        {
            try
            {
                // A null web customer yields null regardless of the destination argument.
                if (source == null){
                    destination = null;
                    return destination;
                }

                destination = destination ?? new CusBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Family = source.Family;
                destination.Status = source.Status;
                destination.Code = source.Code;
                destination.Special = source.Special;
                destination.PicFace = source.PicFace;
                destination.PicSign = source.PicSign;
                destination.Address1 = source.Address1;
                destination.Address2 = source.Address2;
                destination.CodeMeli = source.CodeMeli;
                destination.Company = source.Company;
                destination.Date = source.Date;
                destination.Tell1 = source.Tell1;
                destination.DefPrice = source.DefPrice;
                destination.Description = source.Description;
                destination.EghtesadiNo = source.EghtesadiNo;
                destination.Etebar = source.Etebar;
                destination.EtebarCheck = source.EtebarCheck;
                destination.IdPath = source.IdPath;
                destination.IsBazaryab = source.IsBazaryab;
                destination.IsSupervisor = source.IsSupervisor;
                destination.Job = source.Job;
                destination.Location = source.Location;
                destination.Password = source.Password;
                destination.Rdate1 = source.Rdate1;
                destination.RDate2 = source.RDate2;
                destination.RDate3 = source.RDate3;
                destination.Rdate4 = source.Rdate4;
                destination.RDate5 = source.RDate5;
                destination.RSTR1 = source.RSTR1;
                destination.RSTR10 = source.RSTR10;
                destination.RSTR2 = source.RSTR2;
                destination.RSTR3 = source.RSTR3;
                destination.RSTR4 = source.RSTR4;
                destination.RSTR5 = source.RSTR5;
                destination.RSTR6 = source.RSTR6;
                destination.RSTR7 = source.RSTR7;
                destination.RSTR8 = source.RSTR8;
                destination.RSTR9 = source.RSTR9;
                destination.SupervisorGuid = source.SupervisorGuid;
                destination.FullName = source.FullName;
                destination.User = source.User;
                destination.Zip = source.Zip;
                destination.CustType = source.CustType;
                destination.TafsilGuid = source.TafsilGuid;
                destination.TafsilLevel = source.TafsilLevel;
                destination.GroupGuid = source.GroupGuid;
                destination.VisitorGuid = source.VisitorGuid;
                destination.TitleGuid = source.TitleGuid;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                destination.BPercent = source.BPercent;
                destination.InPlacePayment = source.InPlacePayment;
                destination.IsEtebari = source.IsEtebari;
            }
            catch(Exception ex){
                // A failure part way leaves the CusBusiness updated only up to the failing
                // property.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// List form of the web-to-business mapping, with this as the item mapper.
        /// </summary>
        public List<CusBusiness> MapList(IEnumerable<WebCus> source, List<CusBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion

        #region CusBusiness => CusCompactBusiness
        /// <summary>
        /// Copies only twenty-nine of the sixty customer properties into the compact form. Values
        /// such as CodeMeli, Company, Password, the Delivery properties, ServerStatus, BPercent and
        /// InPlacePayment are not carried over, so they cannot be recovered from a
        /// CusCompactBusiness produced here.
        /// </summary>
        public CusCompactBusiness Map(CusBusiness source, CusCompactBusiness destination = null)
        {
            try
            {
                if (source == null){
                    destination = null;
                    return destination;
                }

                // A reused compact destination keeps its prior values for anything outside the
                // twenty-nine listed properties.
                destination = destination ?? new CusCompactBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Family = source.Family;
                destination.Status = source.Status;
                destination.Code = source.Code;
                destination.Special = source.Special;
                destination.PicFace = source.PicFace;
                destination.PicSign = source.PicSign;
                destination.Address1 = source.Address1;
                destination.Address2 = source.Address2;
                destination.Tell1 = source.Tell1;
                destination.DefPrice = source.DefPrice;
                destination.Description = source.Description;
                destination.IsBazaryab = source.IsBazaryab;
                destination.IsSupervisor = source.IsSupervisor;
                destination.Location = source.Location;
                destination.RSTR2 = source.RSTR2;
                destination.RSTR3 = source.RSTR3;
                destination.RSTR4 = source.RSTR4;
                destination.RSTR5 = source.RSTR5;
                destination.RSTR9 = source.RSTR9;
                destination.FullName = source.FullName;
                destination.Zip = source.Zip;
                destination.TafsilGuid = source.TafsilGuid;
                destination.GroupGuid = source.GroupGuid;
                destination.VisitorGuid = source.VisitorGuid;
                destination.TitleGuid = source.TitleGuid;
                destination.IsEtebari = source.IsEtebari;
            }
            catch(Exception ex){
                // Logged and swallowed; the compact object may come back partly filled.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// List form of the business-to-compact mapping, with this as the item mapper.
        /// </summary>
        public List<CusCompactBusiness> MapList(IEnumerable<CusBusiness> source, List<CusCompactBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion

        #region CusCompactBusiness => CusCompactBusiness
        /// <summary>
        /// Copies the twenty-nine compact properties from one CusCompactBusiness to another, using
        /// the same list and order as the CusBusiness to compact mapping.
        /// </summary>
        public CusCompactBusiness Map(CusCompactBusiness source, CusCompactBusiness destination = null)
        {
            try
            {
                if (source == null){
                    destination = null;
                    return destination;
                }

                // A new compact object is created only when no destination was supplied.
                destination = destination ?? new CusCompactBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Family = source.Family;
                destination.Status = source.Status;
                destination.Code = source.Code;
                destination.Special = source.Special;
                destination.PicFace = source.PicFace;
                destination.PicSign = source.PicSign;
                destination.Address1 = source.Address1;
                destination.Address2 = source.Address2;
                destination.Tell1 = source.Tell1;
                destination.DefPrice = source.DefPrice;
                destination.Description = source.Description;
                destination.IsBazaryab = source.IsBazaryab;
                destination.IsSupervisor = source.IsSupervisor;
                destination.Location = source.Location;
                destination.RSTR2 = source.RSTR2;
                destination.RSTR3 = source.RSTR3;
                destination.RSTR4 = source.RSTR4;
                destination.RSTR5 = source.RSTR5;
                destination.RSTR9 = source.RSTR9;
                destination.FullName = source.FullName;
                destination.Zip = source.Zip;
                destination.TafsilGuid = source.TafsilGuid;
                destination.GroupGuid = source.GroupGuid;
                destination.VisitorGuid = source.VisitorGuid;
                destination.TitleGuid = source.TitleGuid;
                destination.IsEtebari = source.IsEtebari;
            }
            catch(Exception ex){
                // Same logging without rethrow as the other overloads.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// List form of the compact-to-compact copy, with this as the item mapper.
        /// </summary>
        public List<CusCompactBusiness> MapList(IEnumerable<CusCompactBusiness> source, List<CusCompactBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion

        #region Entities.Customer => CusBusiness
        /// <summary>
        /// The enclosing namespace ends in Customer, so a bare Customer here would resolve to that
        /// namespace. Qualifying it as EntityCache.Entities.Customer selects the entity type.
        /// </summary>
        public CusBusiness Map(EntityCache.Entities.Customer source, CusBusiness destination = null)
        {
            try
            {
                if (source == null){
                    destination = null;
                    return destination;
                }

                // Only the twenty-nine compact properties are read from the entity. The other
                // thirty-one of the sixty full properties stay at their initial values on a new
                // CusBusiness and keep what they held on a reused one. For example, mapping onto
                // an existing CusBusiness whose BPercent and Password are set leaves both
                // unchanged while Name, Family and the rest of the listed set are overwritten.
                destination = destination ?? new CusBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Family = source.Family;
                destination.Status = source.Status;
                destination.Code = source.Code;
                destination.Special = source.Special;
                destination.PicFace = source.PicFace;
                destination.PicSign = source.PicSign;
                destination.Address1 = source.Address1;
                destination.Address2 = source.Address2;
                destination.Tell1 = source.Tell1;
                destination.DefPrice = source.DefPrice;
                destination.Description = source.Description;
                destination.IsBazaryab = source.IsBazaryab;
                destination.IsSupervisor = source.IsSupervisor;
                destination.Location = source.Location;
                destination.RSTR2 = source.RSTR2;
                destination.RSTR3 = source.RSTR3;
                destination.RSTR4 = source.RSTR4;
                destination.RSTR5 = source.RSTR5;
                destination.RSTR9 = source.RSTR9;
                destination.FullName = source.FullName;
                destination.Zip = source.Zip;
                destination.TafsilGuid = source.TafsilGuid;
                destination.GroupGuid = source.GroupGuid;
                destination.VisitorGuid = source.VisitorGuid;
                destination.TitleGuid = source.TitleGuid;
                destination.IsEtebari = source.IsEtebari;
            }
            catch(Exception ex){
                // A failure midway leaves the CusBusiness partly refreshed from the entity, and
                // the exception does not reach the caller.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// List form of the entity-to-business conversion, passing this as the mapper for that
        /// pair.
        /// </summary>
        public List<CusBusiness> MapList(IEnumerable<EntityCache.Entities.Customer> source, List<CusBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion
    }
}
