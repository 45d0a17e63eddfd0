/*
 * A base class that gives an entity JSON text through a shared Json helper, plus a dispose flag
 * after which every ToString overload returns an empty string.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace PacketParser.Entities
{
    public class Serializable<T> : IDisposable
    {
        public static T FromString(string data)
        {
            return Json.FromJson<T>(data, true);
        }
        /// <summary>
        /// Cancellation and thread aborts return an empty string silently; other errors are logged
        /// through WebErrorLog before an empty string is returned.
        /// </summary>
        public virtual string ToString(Formatting formatting = Formatting.None)
        {
            if (IsDisposed)
                return "";
            try
            {
                return Json.ToStringJson(this, formatting);
            }
            catch (OperationCanceledException) { return ""; }
            catch (System.Threading.ThreadAbortException) { return ""; }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed
        {
            get;
            private set;
        }
       
        /// <summary>
        /// Unlike the overload that takes a Formatting, serialization errors here and in the
        /// converter overload reach the caller.
        /// </summary>
        public override string ToString()
        {
            if (!IsDisposed)
                return Json.ToStringJson(this, Formatting.None); ;
            return "";
        }

        public virtual string ToString(JsonConverter converter)
        {
            if (!IsDisposed)
                return Json.ToStringJson(this, converter);
            return "";
        }

       
        public virtual void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Only sets the flag: the disposing argument is not read, and repeat calls return early.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;
            IsDisposed = true;
            return;
        }
    }
}
