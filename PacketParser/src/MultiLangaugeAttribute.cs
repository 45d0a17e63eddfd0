/*
 * A container for a nested attribute holding a single string, stored unchanged in Text.
 */
using System;

namespace PacketParser
{
  public static class MultiLangaugeAttribute
    {
        public class KeyName : Attribute
        {
            public readonly string Text;
            public KeyName(string text)
            {
                Text = text;
            }
        }
    }
}
