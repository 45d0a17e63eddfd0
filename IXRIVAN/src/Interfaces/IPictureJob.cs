/*
 * Lets an implementer prepare for an image capture described by a PictureChangeJob.
 */
using IXRIVAN.Classes;

namespace IXRIVAN.Interfaces
{
    interface IPictureJob
    {
        void PrepareForImageCapture(PictureChangeJob job);
    }
}
