namespace PacketParser.Assistance
{
    /// <summary>
    /// Trace log the GPS business writes each point's save and send steps to.
    /// </summary>
    public class Logger
    {
        public static Logger LoggerInstance { get; } = new Logger();

        public void SaveLog(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }
    }
}
