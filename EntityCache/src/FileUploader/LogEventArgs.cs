/*
 * Carries one log message as event data, either set in the constructor or assigned afterwards.
 */
namespace FileUploader
{
    public class LogEventArgs
    {
        public string Message { get; set; }

        public LogEventArgs()
        {

        }
        public LogEventArgs(string message)
        {
            Message = message;
        }
    }
}
