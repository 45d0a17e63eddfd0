/*
 * Describes one measured shape and derives sizes from X, Y and Z by ShapeType. Mohit gives twice
 * X+Y for a rectangle, the circumference for a circle with X as radius, or a box's total surface
 * area. Masahat gives the rectangle or circle area, or the box's volume. TotalMohit and
 * TotalMasahat scale these by Count, and Description joins the dimensions, the values selected by
 * ShapeInformation and the count into one label. Any exception is logged and becomes 0 or an empty
 * string.
 */
using System;
using System.Runtime;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using Nito.AsyncEx;
using PacketParser.BusinessLayer;
using PacketParser;



namespace EntityCache.Business.OrderDepot
{
    public class AbadDetBusiness : IAbadDet
    {

        public Double X { get; set; }
        public Double Y { get; set; }
        public Double Z { get; set; }
        public Double Count { get; set; }
        public Shape ShapeType { get; set; }
        public ShapeInfo ShapeInformation { get; set; }
        public Guid MasterGuid { get; set; }

        /// <summary>
        /// Parts are joined with " - ", and every "." is replaced by "/". Dimensions are written in
        /// reverse axis order: Y×X for a rectangle, Z×Y×X for a box. An unlisted ShapeType leaves
        /// the dimension part empty, so the next part gets no leading separator. Example: a
        /// rectangle with X=2, Y=3, Count=4 and ShapeInformation Mohit gives 3×2, then 10, then 4.
        /// </summary>
        public String Description()
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(Description));
            try
            {
                String desc = "";
                switch (ShapeType)
                {
                    case Shape.rectangle_box:
                        desc = "ابعاد : " + Y.ToString().Replace(".", "/") + "×" + X.ToString().Replace(".", "/");
                        break;
                    case Shape.circle_column:
                        desc = "شعاع : " + X.ToString().Replace(".", "/");
                        break;
                    case Shape.cubic:
                        desc = "ابعاد : " + Z.ToString().Replace(".", "/") + "×" + Y.ToString().Replace(".", "/") + "×" + X.ToString().Replace(".", "/");
                        break;
                }
                if (ShapeInformation == ShapeInfo.Mohit || ShapeInformation == ShapeInfo.Both)
                {
                    desc += (desc.Trim() != "" ? " - " : "") + "محیط " + this.Mohit().ToString().Replace(".", "/").Trim();
                }
                // For a box, Mohit or Both shows Masahat under one label. The else branch is
                // reached only with Masahat, because Both already matched the first test, and it
                // uses another label. Other shapes never show Masahat.
                if (ShapeType == Shape.cubic)
                {
                    if (ShapeInformation == ShapeInfo.Mohit || ShapeInformation == ShapeInfo.Both)
                    {
                        desc += (desc.Trim() != "" ? " - " : "") + "سطح " + this.Masahat().ToString().Replace(".", "/").Trim();
                    }
                    else
                       if (ShapeInformation == ShapeInfo.Masahat || ShapeInformation == ShapeInfo.Both)
                    {
                        desc += (desc.Trim() != "" ? " - " : "") + "مساحت " + this.Masahat().ToString().Replace(".", "/").Trim();
                    }
                }
                // Count is always appended, so the text is empty only when an exception was
                // caught.
                desc += (desc.Trim() != "" ? " - " : "") + "تعداد " + this.Count.ToString().Replace(".", "/").Trim();

                return desc;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }
        /// <summary>
        /// Example for a box with X=1, Y=2, Z=3: 1·2·2 + 1·3·2 + 2·3·2 = 4 + 6 + 12 = 22. An
        /// unlisted ShapeType yields 0.
        /// </summary>
        public Double Mohit()
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(Mohit));
            try
            {
                switch (ShapeType)
                {
                    case Shape.rectangle_box:
                        return (X + Y) * 2;
                    case Shape.circle_column:
                        return 2 * (Math.PI * X);
                    case Shape.cubic:
                        return (X * Y * 2 + X * Z * 2 + Y * Z * 2);
                    default:
                        return 0;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }
        /// <summary>
        /// The same box gives 1·(2·3) = 6, and a circle with X=2 gives π·4 ≈ 12.57.
        /// </summary>
        public Double Masahat()
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(Masahat));
            try
            {
                switch (ShapeType)
                {
                    case Shape.rectangle_box:
                        return X * Y;
                    case Shape.circle_column:
                        return (Math.PI * (X * X));
                    case Shape.cubic:
                        return X * (Y * Z);
                    default:
                        return 0;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }
        /// <summary>
        /// Example: Masahat 6 with Count 4 gives 24; a zero Count gives 0.
        /// </summary>
        public Double TotalMasahat()
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(TotalMasahat));
            try
            {
                return this.Masahat() * this.Count;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }
        public Double TotalMohit()
        {
            using PerfMonitor monitor = new PerfMonitor(nameof(TotalMohit));
            try
            {
                return this.Mohit() * this.Count;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }
        #region Extend Methods

        public static Task<AbadDetBusiness> GetAsync(ShapeInfo type)
        {
            return ClsCache.StaticCache.CacheRepository.IABAD.GetAsync(type);
        }
        /// <summary>
        /// AsyncContext.Run runs GetAsync on its own single-threaded context and blocks until the
        /// result is ready, so synchronous callers can use it.
        /// </summary>
        public static AbadDetBusiness Get(ShapeInfo type)
        {
            return AsyncContext.Run(() => GetAsync(type));
        }


        /// <summary>
        /// Each new instance gets a fresh Guid and its local creation time, unless these are
        /// overwritten later.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; } = DateTime.Now;



        #endregion
    }
}
