/*
 * Parses "key,value" language entries and extracts the bracketed placeholder names found in a
 * text.
 */
namespace PacketParser.Assistance.MultiLingual
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    using static PacketParser.Entities.WebErrorLog;
    class Language:ILanguage
    {
        private string item;
        public Language(string item)
        {
            try
            {
                var temp=item.Split(',');
                // Input with no comma or with more than one leaves both properties null; a null
                // item is caught and logged.
                if(temp.Length==2)
                {
                    KeyLang = temp[0];
                    ValueLang = temp[1];
                }
            }
            catch(Exception ex)
            {
                ex.StartLog();
            }
        }
        public string KeyLang { get; set; }
        public string ValueLang { get; set; }

        public static List<string> ChecKParamters(string Key)
        {
            var parameters = new List<string>();
            try
            {

                // Captures names of two or more letters, digits or underscores inside square
                // brackets, so "Hi [UserName] [x]" yields only UserName.
                var regLoadDetect = "\\[(?<word>([0-9a-zA-Z_]{2,}))\\]+";

                var reg = new Regex(regLoadDetect);
                var result = reg.Matches(Key);

                foreach (Match item in result)
                {
                    parameters.Add(item.Groups["word"].Value);
                }
            }
            catch(Exception ex)
            {
                // A null Key ends up here, and an empty list is returned.
                ex.StartLog();
            }
            return parameters;
        }
    }

}
