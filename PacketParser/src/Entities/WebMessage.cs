/*
 * Holds a text message and a deduplicated set of mobile numbers. Input passes through
 * WebTafsilNumbers, and only values flagged Mobile are kept, by their CalcedNumber.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace PacketParser.Entities
{
    public class WebMessage
    {
        private HashSet<long> mobiles = new HashSet<long>();
        [JsonIgnore]
        public string Numbers
        {
            // Reading joins the stored numbers with commas.
            get => string.Join(",", Mobiles);
            set
            {
                if (string.IsNullOrEmpty(value))
                    return;
                // Every character of value that is neither a space nor present in
                // RemoveNoNumbers's result is added as a separator, so SplitString breaks the text
                // on all those characters.
                string forbiddenChars = " ";
                value = PacketParser.Text.FixString(value);
                string allNoNumbers = PacketParser.Text.RemoveNoNumbers(value, "");
                foreach (var item in value.ToArray())
                {
                    if (!forbiddenChars.Contains(item) && !allNoNumbers.Contains(item))
                        forbiddenChars += item.ToString();
                }
                // Setting Numbers adds to the existing set without clearing it, while setting
                // Mobiles replaces the set. An empty value returns earlier and changes nothing.
                var numbers = PacketParser.Text.SplitString(value, forbiddenChars);
                if (numbers != null && numbers.Any())
                {
                    foreach (var item in numbers)
                    {
                        WebTafsilNumbers num = new WebTafsilNumbers(item);
                        if (num.Mobile && !mobiles.Contains(num.CalcedNumber))
                            mobiles.Add(num.CalcedNumber);
                    }
                }
            }
        }
        public List<long> Mobiles
        {
            get => mobiles?.ToList() ?? new List<long>();
            set
            {
                // A null list throws in the foreach below, after the set has already been replaced
                // with an empty one.
                mobiles = new HashSet<long>();
                foreach (var item in value)
                {
                    WebTafsilNumbers num = new WebTafsilNumbers(item);
                    if (num.Mobile && !mobiles.Contains(num.CalcedNumber))
                        mobiles.Add(num.CalcedNumber);
                }
            }
        }
        public string Message { get; set; }
    }
}
