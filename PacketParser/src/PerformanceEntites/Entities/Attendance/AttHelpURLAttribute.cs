using System;

namespace PerformanceEntites.Entities.Attendance
{
    /// <summary>
    /// Names the help page that explains an attendance access right.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class AttHelpURLAttribute : Attribute
    {
        public AttHelpURLAttribute(string url)
        {
            Url = url;
        }

        public string Url { get; }
    }
}
