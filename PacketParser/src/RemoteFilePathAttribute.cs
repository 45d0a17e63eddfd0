/*
 * A container for a nested attribute holding a single string, stored unchanged in Text.
 */
using System;

namespace PacketParser
{
   public static class RemoteFilePathAttribute
    {
        public class RemoteFilePath : Attribute
        {
            public readonly string Text;
            public RemoteFilePath(string text)
            {
                Text = text;
            }
        }
    }
}
