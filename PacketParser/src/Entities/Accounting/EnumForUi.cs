/*
 * Wraps each value of an enum T so a UI list can bind both the value itself and its display text
 * from GetDisplay. DisplayMembers and ValueMembers call GetAll on every read, so each read builds
 * a new list in Enum.GetValues order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Entities.Accounting
{
    public class EnumForUi<T>  where T : Enum
    {
        public T ValueMember { get; set; }
        public string DisplayMember => ValueMember.GetDisplay();
        public static List<string> DisplayMembers
        {
            get { return GetAll()?.Select(p => p.DisplayMember)?.ToList(); }
        }

        public static List<T> ValueMembers
        {
            get { return GetAll()?.Select(p => p.ValueMember)?.ToList(); }

        }


        public static List<EnumForUi<T>> GetAll()
        {
            var result = new List<EnumForUi<T>>();
            try
            { 
                foreach (var item in Enum.GetValues(typeof(T)))
                {
                    result.Add(new EnumForUi<T>{ValueMember = (T) item});
                }
            }
            catch (Exception e)
            {
                // A failure here is only logged; the items added before it are still returned, so
                // the result is never null.
                WebErrorLog.ErrorLogInstance.StartLog(e, $"");
            }
            return result;
        }
    }
}
