/*
 * Converts department records between the full WebDepartment and the shorter WebDepartmentCompact.
 * Shared fields are copied one to one, except that the full form's Pass becomes the compact form's
 * Password. Guid goes only from full to compact. Mapping back leaves the WebDepartment's Guid as
 * it was, or as a new object sets it. There is no shared Instance, so callers create this mapper
 * themselves, and both MapList overloads forward to MapperUtilities.MapList.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Entities.Department;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// Implements the mapper for both directions, so one object can serve either MapList overload.
    /// </summary>
    public class WebDepartmentCompactMapper :


                IItemMapper<WebDepartment, WebDepartmentCompact>,
        IItemMapper<WebDepartmentCompact, WebDepartment>


    {
        /// <summary>
        /// A null source returns null. An exception during the copy is logged, and the destination
        /// is returned as far as it was filled.
        /// </summary>
        public WebDepartmentCompact Map(WebDepartment source, WebDepartmentCompact destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new WebDepartmentCompact();

                destination.TafsilGuid = source.TafsilGuid;
                destination.AndroidCount = source.AndroidCount;
                destination.BajeCount = source.BajeCount;
                destination.DateExpire = source.DateExpire;
                destination.Date = source.Date;
                destination.Id = source.Id;
                destination.Name = source.Name;
                destination.Mail = source.Mail;
                // The property name changes here: Pass on the full form is stored as Password on
                // the compact form.
                destination.Password = source.Pass;
                destination.PrintCount = source.PrintCount;
                destination.SefareshgirLevel = source.SefareshgirLevel;
                destination.Description = source.Description;
                destination.GPS = source.GPS;
                destination.Guid = source.Guid;
                destination.StrType = source.StrType;
                destination.HaveBKWebService = source.HaveBKWebService;
                destination.User = source.User;
                destination.URL = source.URL;

            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;

        }

        /// <summary>
        /// Reverse copy. Password goes back into Pass, and the same null and error handling
        /// applies.
        /// </summary>
        public WebDepartment Map(WebDepartmentCompact source, WebDepartment destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new WebDepartment();

                destination.TafsilGuid = source.TafsilGuid;
                destination.AndroidCount = source.AndroidCount;
                destination.BajeCount = source.BajeCount;
                destination.DateExpire = source.DateExpire;
                destination.Date = source.Date;
                destination.Id = source.Id;
                destination.Name = source.Name;
                destination.Mail = source.Mail;
                destination.Pass = source.Password;
                destination.PrintCount = source.PrintCount;
                destination.SefareshgirLevel = source.SefareshgirLevel;
                destination.Description = source.Description;
                destination.GPS = source.GPS;
                // Guid is not copied in this direction, so the destination keeps its own value.
                destination.StrType = source.StrType;
                destination.HaveBKWebService = source.HaveBKWebService;
                destination.User = source.User;
                destination.URL = source.URL;

            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;

        }

        /// <summary>
        /// Full-to-compact Map above, applied to each element.
        /// </summary>
        public List<WebDepartmentCompact> MapList(IEnumerable<WebDepartment> source, List<WebDepartmentCompact> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Compact-to-full Map above, applied to each element.
        /// </summary>
        public List<WebDepartment> MapList(IEnumerable<WebDepartmentCompact> source, List<WebDepartment> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }  

}
