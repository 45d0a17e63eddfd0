/*
 * Builds file-system paths for stored images, one subfolder per FileManagement_Parts value under
 * an images folder in the app's external files directory. The filename overload builds on the
 * folder overload, and both log any exception and return null instead of throwing.
 */
using Android.Content;
using System;
using PacketParser.Entities;
using System.IO;
using System.Threading.Tasks;

namespace IXRIVAN.DAL
{
    internal static class Images
    {

        static Task _tLoadImages;
        const int WithinTypeConcurrencyLevel = 2;

       

        public static string ImagePath(FileManagement_Parts type, Context context)
        {
            using var p = new PacketParser.Entities.PerfMonitor("ImagePath");
            // line holds the last step reached, so the logged "Line:" tag shows which call failed.
            int line = 0;
            try
            {
                line = 1;
                string sdk33path = context.ApplicationContext.GetExternalFilesDir(null).AbsolutePath;

                line = 4;
                // The enum value's name becomes the last folder, giving <external files
                // dir>/images/<value name>.
                var folder = System.IO.Path.Combine(sdk33path, "images", type.ToString());

                line = 5;
                return folder;

            }
            catch (Exception exc) { WebErrorLog.ErrorLogInstance.StartLog(exc, $"Line:{line}"); return null; }
        }
        public static string ImagePath(FileManagement_Parts type, string filename, Context context)
        {
            using var p = new PacketParser.Entities.PerfMonitor("ImagePath");
            try
            {
                // If the folder overload returned null, Path.Combine throws ArgumentNullException
                // here, which is logged, so this overload returns null too.
                return Path.Combine(ImagePath(type, context), filename);
            }
            catch (Exception exc) { WebErrorLog.ErrorLogInstance.StartLog(exc); return null; }
        }
    }
}
