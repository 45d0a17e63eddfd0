namespace IXRIVAN.Classes
{
    /// <summary>
    /// A picture change that waits for the camera: the screen keeps it until the captured image
    /// comes back.
    /// </summary>
    public class PictureChangeJob
    {
    }
}
