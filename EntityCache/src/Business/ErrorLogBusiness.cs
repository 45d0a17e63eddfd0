/*
 * Makes WebErrorLog available under the business namespace without adding members.
 */
using PacketParser.Entities;

namespace EntityCache.Business
{
    public class ErrorLogBusiness: WebErrorLog
    {
    }
}
