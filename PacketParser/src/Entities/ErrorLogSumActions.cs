/*
 * Action codes for error summary messages, numbered 0 to 4 with no gaps and no labels.
 */
namespace PacketParser.Entities
{
    public enum ErrorLogSumActions
    {
        Unknown =0,
        ReadRequest = 1,
        ReadByModifiedRequest = 2,
        ReadResponse = 3,
        NewError = 4
    }

    
}
