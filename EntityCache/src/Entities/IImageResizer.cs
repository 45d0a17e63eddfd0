/*
 * Declares one async operation that resizes a FileInfoBusiness to an int maxSize and returns a
 * save result.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using System.Threading.Tasks;


namespace EntityCache.Entities
{
    public interface IImageResizer
    {
        Task<ReturnedSaveFuncInfo> ReSizeAsync(FileInfoBusiness file, int maxSize);
    }
}
