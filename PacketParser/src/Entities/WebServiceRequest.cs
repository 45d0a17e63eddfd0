/*
 * Wraps a T payload with a Guid Token. Its Serializable base is typed by T, not by this class.
 */
using System;

namespace PacketParser.Entities
{
    public class WebServiceRequest<T> : Serializable<T>
    {
        public Guid Token { get; set; }
        public T ConnectionData { get; set; }
    }
}
