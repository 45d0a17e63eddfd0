/*
 * Minimal account record: a Guid, a Username and a HashedPass string, with no behaviour.
 */
using System;

namespace PacketParser.Entities
{
    public class UserAccCompact
    {
        public Guid Guid { get; set; }

        public string Username { get; set; }

        public string HashedPass { get; set; }
    }
}
