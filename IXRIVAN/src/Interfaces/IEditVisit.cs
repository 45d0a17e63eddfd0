namespace IXRIVAN.Interfaces
{
    /// <summary>
    /// Marks a screen on which the visits of a tour are edited.
    /// </summary>
    interface IEditVisit
    {
    }
}
