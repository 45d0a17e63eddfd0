/*
 * Copies customer card data between the business type CusCardBusiness and the web entity
 * WebCusCard in both directions, and from one CusCardBusiness onto another. Each of the three Map
 * overloads assigns the same fourteen properties one by one. Each MapList overload hands a whole
 * sequence to MapperUtilities.MapList and passes this class as the per-item mapper. The class
 * keeps no instance state, so the shared Instance can serve every call.
 */
namespace EntityCache.Mapping.BusinessMappers.Customer
{
    public class CusCardMapper : PacketParser.Mapping.IItemMapper<EntityCache.Business.Customers.CusCardBusiness, PacketParser.Entities.WebCusCard>, PacketParser.Mapping.IItemMapper<EntityCache.Business.Customers.CusCardBusiness, EntityCache.Business.Customers.CusCardBusiness>, PacketParser.Mapping.IItemMapper<PacketParser.Entities.WebCusCard, EntityCache.Business.Customers.CusCardBusiness>
    {
        /// <summary>
        /// Builds or refills a WebCusCard from a business card. When the caller passes an existing
        /// destination, that same object is written in place and returned. Any of its properties
        /// outside the fourteen listed here keep the values they already had.
        /// </summary>
        public PacketParser.Entities.WebCusCard Map(EntityCache.Business.Customers.CusCardBusiness source, PacketParser.Entities.WebCusCard destination = null)
        {
            try
            {
                // A null source returns null even when a destination was supplied, and the
                // supplied object is left untouched. For example, Map(null, card) returns null
                // while card keeps its old fields, so callers should rely on the return value
                // rather than the argument.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // A new object is allocated only when no destination was passed.
                destination = destination ?? new PacketParser.Entities.WebCusCard();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.CusGuid = source.CusGuid;
                destination.CardName = source.CardName;
                destination.CardNO = source.CardNO;
                destination.ST = source.ST;
                destination.STDesc = source.STDesc;
                destination.STName = source.STName;
                destination.CusCode = source.CusCode;
                destination.CusName = source.CusName;
                destination.Pass = source.Pass;
                destination.DateStart = source.DateStart;
                destination.DateExpire = source.DateExpire;
                destination.Description = source.Description;
            }
            catch (System.Exception exc)
            {
                // An exception thrown by any assignment is handed to the error log with an empty
                // message instead of being rethrown, and execution falls through to the return
                // below.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            // After a logged exception this returns the destination as far as the copy got.
            // Properties assigned before the failing line hold source values, and later ones keep
            // whatever they had.
            return destination;
        }
        public System.Collections.Generic.List<PacketParser.Entities.WebCusCard> MapList(System.Collections.Generic.IEnumerable<EntityCache.Business.Customers.CusCardBusiness> source, System.Collections.Generic.List<PacketParser.Entities.WebCusCard> destination = null)
        {
            // Passing this works because the generic arguments pick the business-to-web interface
            // among the three that the class implements.
            return PacketParser.Mapping.MapperUtilities.MapList<EntityCache.Business.Customers.CusCardBusiness, PacketParser.Entities.WebCusCard>(source, this, destination);
        }
        /// <summary>
        /// Copies one business card onto another instance of the same type. It follows the same
        /// rules as the web overload: a null source gives null, and a supplied destination is
        /// overwritten in place.
        /// </summary>
        public EntityCache.Business.Customers.CusCardBusiness Map(EntityCache.Business.Customers.CusCardBusiness source, EntityCache.Business.Customers.CusCardBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new EntityCache.Business.Customers.CusCardBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.CusGuid = source.CusGuid;
                destination.CardName = source.CardName;
                destination.CardNO = source.CardNO;
                destination.ST = source.ST;
                destination.STDesc = source.STDesc;
                destination.STName = source.STName;
                destination.CusCode = source.CusCode;
                destination.CusName = source.CusName;
                destination.Pass = source.Pass;
                destination.DateStart = source.DateStart;
                destination.DateExpire = source.DateExpire;
                destination.Description = source.Description;
            }
            catch (System.Exception exc)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            return destination;
        }
        public System.Collections.Generic.List<EntityCache.Business.Customers.CusCardBusiness> MapList(System.Collections.Generic.IEnumerable<EntityCache.Business.Customers.CusCardBusiness> source, System.Collections.Generic.List<EntityCache.Business.Customers.CusCardBusiness> destination = null)
        {
            return PacketParser.Mapping.MapperUtilities.MapList<EntityCache.Business.Customers.CusCardBusiness, EntityCache.Business.Customers.CusCardBusiness>(source, this, destination);
        }
        /// <summary>
        /// Reverse direction, from web entity into business object, assigning the same fourteen
        /// properties in the same order.
        /// </summary>
        public EntityCache.Business.Customers.CusCardBusiness Map(PacketParser.Entities.WebCusCard source, EntityCache.Business.Customers.CusCardBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new EntityCache.Business.Customers.CusCardBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.CusGuid = source.CusGuid;
                destination.CardName = source.CardName;
                destination.CardNO = source.CardNO;
                destination.ST = source.ST;
                destination.STDesc = source.STDesc;
                destination.STName = source.STName;
                destination.CusCode = source.CusCode;
                destination.CusName = source.CusName;
                destination.Pass = source.Pass;
                destination.DateStart = source.DateStart;
                destination.DateExpire = source.DateExpire;
                destination.Description = source.Description;
            }
            catch (System.Exception exc)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            return destination;
        }
        public System.Collections.Generic.List<EntityCache.Business.Customers.CusCardBusiness> MapList(System.Collections.Generic.IEnumerable<PacketParser.Entities.WebCusCard> source, System.Collections.Generic.List<EntityCache.Business.Customers.CusCardBusiness> destination = null)
        {
            // The element type of source decides which MapList overload the caller reaches, and
            // the type arguments here pick the web-to-business Map.
            return PacketParser.Mapping.MapperUtilities.MapList<PacketParser.Entities.WebCusCard, EntityCache.Business.Customers.CusCardBusiness>(source, this, destination);
        }
        /// <summary>
        /// Set once during type initialization. The private setter means only code inside this
        /// class can replace it.
        /// </summary>
        public static CusCardMapper Instance { get; private set; } = new CusCardMapper();
    }
}
