/*
 * Copies bank records between BankBusiness and WebBank in both directions, and from one
 * BankBusiness to another. Each Map overload returns null for a null source. Otherwise it fills
 * the destination it was given, or a new one, by assigning the same list of properties in the same
 * order. The MapList overloads pass a sequence, an optional target list and this mapper to
 * MapperUtilities.MapList, and the element types pick the direction. The mapper has no fields, so
 * the one shared Instance carries nothing from one call to the next.
 */
using System;
using PacketParser.Mapping;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// Each IItemMapper pair implemented here is one direction that the MapList methods below can
    /// hand to MapperUtilities.MapList by passing this.
    /// </summary>
    public class BankMapper : IItemMapper<BankBusiness, WebBank>,
                              IItemMapper<BankBusiness, BankBusiness>,
	                          IItemMapper<WebBank, BankBusiness>
    {
         #region Instance

        /// <summary>
        /// Built once when the type is first used; the private setter keeps outside code from
        /// replacing it.
        /// </summary>
        public static BankMapper Instance { get; private set; } = new BankMapper();

        #endregion

        /// <summary>
        /// When a destination is given, that object is overwritten in place and returned, so
        /// Map(bank, existing) gives back existing. When none is given, Map(bank) returns a new
        /// WebBank. Reassigning the destination parameter never changes the caller's own variable.
        /// </summary>
        public WebBank Map(BankBusiness source, WebBank destination = null)
        {
            // The null check, the allocation and every assignment sit inside this try. If any
            // getter or setter throws, the properties before it keep their new values, the rest
            // keep their old ones, and the method still returns destination.
            try
            {
                // A null source yields null even when a destination was supplied; that object is
                // left untouched and the caller gets null back instead of it.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new WebBank();
                ////////////////////////
                destination.Status = source.Status;
                destination.IsPos = source.IsPos;
                destination.Code = source.Code;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Shobe = source.Shobe;
                destination.ShobeCode = source.ShobeCode;
                destination.HesabNo = source.HesabNo;
                destination.HesabType = source.HesabType;
                destination.Tel1 = source.Tel1;
                destination.Tel2 = source.Tel2;
                destination.Fax = source.Fax;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.Manfi = source.Manfi;
                destination.DarandeName = source.DarandeName;
                destination.DarandeTel = source.DarandeTel;
                destination.DarandeADD = source.DarandeADD;
                destination.VName = source.VName;
                destination.VFName = source.VFName;
                destination.VShenas = source.VShenas;
                destination.VMeli = source.VMeli;
                destination.VPosti = source.VPosti;
                destination.VTel = source.VTel;
                destination.VAdd = source.VAdd;
                destination.ParentFullCode = source.ParentFullCode;
                destination.PortName = source.PortName;
                destination.ConnectionType = source.ConnectionType;
                destination.PortSpeed = source.PortSpeed;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
                destination.PosMultiplier = source.PosMultiplier;
            }
            catch (Exception exp)
            {
                // The exception is only logged, so the caller sees just the returned object and
                // has no sign of whether the copy finished.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Copies one BankBusiness onto another with the same property list, so a call without a
        /// destination returns a second BankBusiness holding the same values.
        /// </summary>
        public BankBusiness Map(BankBusiness source, BankBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new BankBusiness();
                ////////////////////////
                destination.Status = source.Status;
                destination.IsPos = source.IsPos;
                destination.Code = source.Code;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Shobe = source.Shobe;
                destination.ShobeCode = source.ShobeCode;
                destination.HesabNo = source.HesabNo;
                destination.HesabType = source.HesabType;
                destination.Tel1 = source.Tel1;
                destination.Tel2 = source.Tel2;
                destination.Fax = source.Fax;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.Manfi = source.Manfi;
                destination.DarandeName = source.DarandeName;
                destination.DarandeTel = source.DarandeTel;
                destination.DarandeADD = source.DarandeADD;
                destination.VName = source.VName;
                destination.VFName = source.VFName;
                destination.VShenas = source.VShenas;
                destination.VMeli = source.VMeli;
                destination.VPosti = source.VPosti;
                destination.VTel = source.VTel;
                destination.VAdd = source.VAdd;
                destination.ParentFullCode = source.ParentFullCode;
                destination.PortName = source.PortName;
                destination.ConnectionType = source.ConnectionType;
                destination.PortSpeed = source.PortSpeed;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
                destination.PosMultiplier = source.PosMultiplier;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Reverse of the first overload. Its property list matches the other two, so a property
        /// added to only one overload is dropped when a record goes from BankBusiness to WebBank
        /// and back.
        /// </summary>
        public BankBusiness Map(WebBank source, BankBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new BankBusiness();
                ////////////////////////
                destination.Status = source.Status;
                destination.IsPos = source.IsPos;
                destination.Code = source.Code;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Shobe = source.Shobe;
                destination.ShobeCode = source.ShobeCode;
                destination.HesabNo = source.HesabNo;
                destination.HesabType = source.HesabType;
                destination.Tel1 = source.Tel1;
                destination.Tel2 = source.Tel2;
                destination.Fax = source.Fax;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.Manfi = source.Manfi;
                destination.DarandeName = source.DarandeName;
                destination.DarandeTel = source.DarandeTel;
                destination.DarandeADD = source.DarandeADD;
                destination.VName = source.VName;
                destination.VFName = source.VFName;
                destination.VShenas = source.VShenas;
                destination.VMeli = source.VMeli;
                destination.VPosti = source.VPosti;
                destination.VTel = source.VTel;
                destination.VAdd = source.VAdd;
                destination.ParentFullCode = source.ParentFullCode;
                destination.PortName = source.PortName;
                destination.ConnectionType = source.ConnectionType;
                destination.PortSpeed = source.PortSpeed;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
                destination.PosMultiplier = source.PosMultiplier;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Web-to-business list conversion. Both lists and this mapper go to
        /// MapperUtilities.MapList, which applies the matching single-item direction.
        /// </summary>
        public List<BankBusiness> MapList(IEnumerable<WebBank> source, List<BankBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

		/// <summary>
		/// Business-to-web list conversion, with the optional destination list passed through as
		/// given.
		/// </summary>
		public List<WebBank> MapList(IEnumerable<BankBusiness> source, List<WebBank> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

		/// <summary>
		/// Copies a list of BankBusiness items through the business-to-business Map overload.
		/// </summary>
		public List<BankBusiness> MapList(IEnumerable<BankBusiness> source, List<BankBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
