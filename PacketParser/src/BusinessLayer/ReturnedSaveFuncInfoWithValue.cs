using System;
using PacketParser.Entities;

namespace PacketParser.BusinessLayer
{
    /// <summary>
    /// Result that also carries a value. The new methods hide the base ones so chained calls keep
    /// this type.
    /// </summary>
    public class ReturnedSaveFuncInfoWithValue<T> : ReturnedSaveFuncInfo
    {
        public T value { get; set; }

        /// <summary>
        /// An empty or null message is logged instead of thrown, no error is added and this is
        /// still returned.
        /// </summary>
        public new ReturnedSaveFuncInfoWithValue<T> AddErrorTokenIsCancelled(string message = "token is Cancelled!")
        {
            try
            {
                if (string.IsNullOrEmpty(message)) throw new ArgumentNullException(nameof(message));
                base.AddError(message);
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
            return this;
        }

        public new ReturnedSaveFuncInfoWithValue<T> AddError(string message)
        {
            try
            {
                if (string.IsNullOrEmpty(message)) throw new ArgumentNullException(nameof(message));
                base.AddError(message);
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
            return this;
        }

        /// <summary>
        /// The value is taken from the other result by default.
        /// </summary>
        public override ReturnedSaveFuncInfo AddReturnedValue(ReturnedSaveFuncInfo returnedSaveFuncInfo)
        {
            return AddReturnedValue(returnedSaveFuncInfo, true);
        }

        public ReturnedSaveFuncInfo AddReturnedValue(ReturnedSaveFuncInfo returnedSaveFuncInfo, bool changeValue)
        {
            try
            {
                if (returnedSaveFuncInfo == null) throw new ArgumentNullException(nameof(returnedSaveFuncInfo));
                // The value is copied only from a result of the same T and when changeValue is
                // true.
                if (returnedSaveFuncInfo is ReturnedSaveFuncInfoWithValue<T> && changeValue)
                {
                    this.value = ((ReturnedSaveFuncInfoWithValue<T>)returnedSaveFuncInfo).value;
                }
                return base.AddReturnedValue(returnedSaveFuncInfo);
            }
            catch (Exception exp)
            {
                // On failure nothing from the other result is merged and this is returned
                // unchanged.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                return this;
            }
        }
    }
}
