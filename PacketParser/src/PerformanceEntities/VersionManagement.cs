/*
 * Joins the pieces of a dotted version string and pads with zeros or trims to make a
 * four-character code.
 */
using System;
namespace PerformanceEntities
{
    public class VersionManagement
    {
        public static String VersionConstructor(String AssemblyVersion)
        {
            // "1.10" and "11.0" both join to "110".
            string[] VersionPieces = AssemblyVersion.Split(".".ToCharArray());
            string VersionNumberString = "";
            foreach(string SinglePiece in VersionPieces)
            {
                VersionNumberString += SinglePiece;
            }
            // Empty input joins to "" and matches no branch, so it comes back empty.
            if(VersionNumberString.Length == 4)
            {
                return VersionNumberString;

            }
            else if(VersionNumberString.Length == 1)
            {
                VersionNumberString += "000";
            }
            else if (VersionNumberString.Length == 2)
            {
                VersionNumberString += "00";
            }
            else if (VersionNumberString.Length == 3)
            {
                // "1.2.3" joins to "123" and becomes "1230".
                VersionNumberString += "0";
            }
            else if(VersionNumberString.Length > 4)
            {
                VersionNumberString = VersionNumberString.Substring(0, 4);

            }
            return VersionNumberString;
        }

    }
}
