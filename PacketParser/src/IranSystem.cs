using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PacketParser
{
    /// <summary>
    /// Persian text for printers that take the Iran System code page: each letter becomes the byte of
    /// its joined form (isolated, initial, medial or final, as its neighbours decide), Persian digits
    /// 0x80-0x89, ASCII as it is. The bytes stay in logical order; the caller reverses them.
    /// </summary>
    public class IranSystem
    {
        // letter -> (form when the next letter is not joined to it, form when it is)
        static readonly Dictionary<char, byte[]> TwoForms = new Dictionary<char, byte[]>
        {
            { 'ب', new byte[] { 0x92, 0x93 } }, { 'پ', new byte[] { 0x94, 0x95 } }, { 'ت', new byte[] { 0x96, 0x97 } },
            { 'ث', new byte[] { 0x98, 0x99 } }, { 'ج', new byte[] { 0x9A, 0x9B } }, { 'چ', new byte[] { 0x9C, 0x9D } },
            { 'ح', new byte[] { 0x9E, 0x9F } }, { 'خ', new byte[] { 0xA0, 0xA1 } }, { 'س', new byte[] { 0xA7, 0xA8 } },
            { 'ش', new byte[] { 0xA9, 0xAA } }, { 'ص', new byte[] { 0xAB, 0xAC } }, { 'ض', new byte[] { 0xAD, 0xAE } },
            { 'ف', new byte[] { 0xE9, 0xEA } }, { 'ق', new byte[] { 0xEB, 0xEC } }, { 'ک', new byte[] { 0xED, 0xEE } },
            { 'گ', new byte[] { 0xEF, 0xF0 } }, { 'ل', new byte[] { 0xF1, 0xF3 } }, { 'م', new byte[] { 0xF4, 0xF5 } },
            { 'ن', new byte[] { 0xF6, 0xF7 } }, { 'ط', new byte[] { 0xAF, 0xAF } }, { 'ظ', new byte[] { 0xE0, 0xE0 } },
            { 'ئ', new byte[] { 0x8E, 0x8E } },
        };

        // letters that never join the letter after them
        static readonly Dictionary<char, byte> RightJoining = new Dictionary<char, byte>
        {
            { 'آ', 0x8D }, { 'د', 0xA2 }, { 'ذ', 0xA3 }, { 'ر', 0xA4 }, { 'ز', 0xA5 }, { 'ژ', 0xA6 }, { 'و', 0xF8 },
        };

        static readonly Dictionary<char, byte> Signs = new Dictionary<char, byte>
        {
            { '،', 0x8A }, { 'ـ', 0x8B }, { '؟', 0x8C }, { 'ء', 0x8F },
        };

        static char Normalize(char c)
        {
            switch (c)
            {
                case 'ي': case 'ى': return 'ی';
                case 'ك': return 'ک';
                case 'ة': return 'ه';
                case 'أ': case 'إ': return 'ا';
                case 'ؤ': return 'و';
                default: return c;
            }
        }

        /// <summary>
        /// Whether c joins the letter after it (has an initial or medial form).
        /// </summary>
        static bool JoinsNext(char c)
        {
            c = Normalize(c);
            return TwoForms.ContainsKey(c) || c == 'ع' || c == 'غ' || c == 'ه' || c == 'ی' || c == 'ـ';
        }

        static bool IsLetter(char c)
        {
            c = Normalize(c);
            return JoinsNext(c) || RightJoining.ContainsKey(c) || c == 'ا';
        }

        public List<byte> get_Unicode_To_IranSystem(string text)
        {
            var bytes = new List<byte>();
            if (string.IsNullOrEmpty(text))
                return bytes;

            for (int i = 0; i < text.Length; i++)
            {
                char c = Normalize(text[i]);
                bool prev = i > 0 && JoinsNext(text[i - 1]);
                bool next = i + 1 < text.Length && IsLetter(text[i + 1]);

                if (c == 'ل' && i + 1 < text.Length && (text[i + 1] == 'ا' || text[i + 1] == 'آ' || text[i + 1] == 'أ' || text[i + 1] == 'إ'))
                {
                    bytes.Add(0xF2);
                    i++;
                }
                else if (c < 0x80)
                    bytes.Add((byte)c);
                else if (c >= '۰' && c <= '۹')
                    bytes.Add((byte)(0x80 + c - '۰'));
                else if (c >= '٠' && c <= '٩')
                    bytes.Add((byte)(0x80 + c - '٠'));
                else if (c == 'ا')
                    bytes.Add(prev ? (byte)0x91 : (byte)0x90);
                else if (TwoForms.TryGetValue(c, out var forms))
                    bytes.Add(next ? forms[1] : forms[0]);
                else if (RightJoining.TryGetValue(c, out var single) || Signs.TryGetValue(c, out single))
                    bytes.Add(single);
                else if (c == 'ع')
                    bytes.Add(prev ? (next ? (byte)0xE3 : (byte)0xE2) : (next ? (byte)0xE4 : (byte)0xE1));
                else if (c == 'غ')
                    bytes.Add(prev ? (next ? (byte)0xE7 : (byte)0xE6) : (next ? (byte)0xE8 : (byte)0xE5));
                else if (c == 'ه')
                    bytes.Add(next ? (prev ? (byte)0xFA : (byte)0xFB) : (byte)0xF9);
                else if (c == 'ی')
                    bytes.Add(next ? (byte)0xFE : (prev ? (byte)0xFC : (byte)0xFD));
                else if (c == '\u00A0')
                    bytes.Add(0xFF);
                else
                    bytes.Add((byte)'?');
            }
            return bytes;
        }

        static readonly Regex LeftToRightRun = new Regex(@"[A-Za-z0-9۰-۹٠-٩]+([.:/\-][A-Za-z0-9۰-۹٠-٩]+)*");

        /// <summary>
        /// Turns each left-to-right run (Latin words, numbers) around, so that it reads the right way
        /// once the whole right-to-left line is reversed for the printer.
        /// </summary>
        public static string InverthLatin(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return LeftToRightRun.Replace(text, m =>
            {
                var chars = m.Value.ToCharArray();
                System.Array.Reverse(chars);
                return new string(chars);
            });
        }
    }
}
