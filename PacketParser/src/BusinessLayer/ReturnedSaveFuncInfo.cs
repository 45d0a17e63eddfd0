using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PacketParser.Entities;

namespace PacketParser.BusinessLayer
{
    /// <summary>
    /// Result of a save or other operation: errors, warnings and notes are collected from every
    /// step (AddReturnedValue merges a sub-result), so the caller sees all of them at the end.
    /// </summary>
    public class ReturnedSaveFuncInfo
    {
        public List<string> ErrorList { get; set; } = new List<string>();
        public List<string> WarningList { get; set; } = new List<string>();
        public List<string> InformationList { get; set; } = new List<string>();

        private bool _hasError;
        private string _errorMessage;

        public bool HasError { get => _hasError || ErrorList.Count > 0; set => _hasError = value; }
        public string ErrorMessage { get => ErrorList.Count > 0 ? string.Join(Environment.NewLine, ErrorList) : _errorMessage; set => _errorMessage = value; }
        public bool HasWarning => WarningList.Count > 0;
        public bool HasInformation => InformationList.Count > 0;
        public string WarningMessage => string.Join(Environment.NewLine, WarningList);

        public ReturnedSaveFuncInfo()
        {
        }

        /// <summary>
        /// Keeps the exception's message (after msg, when given) as an error. Logging stays with
        /// the caller, which logs before or, for a thread abort, not at all; the place arguments
        /// are taken in the form the callers pass them.
        /// </summary>
        public ReturnedSaveFuncInfo(Exception ex, string msg = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            if (string.IsNullOrEmpty(msg))
                AddReturnedValue(ex);
            else
                AddError(msg + ": " + ex?.Message);
        }

        public ReturnedSaveFuncInfo(ReturnedState state, string message)
        {
            AddReturnedValue(state, message);
        }

        public virtual ReturnedSaveFuncInfo AddReturnedValue(ReturnedSaveFuncInfo returnedSaveFuncInfo)
        {
            if (returnedSaveFuncInfo == null)
            {
                return this;
            }
            if (returnedSaveFuncInfo.HasError && returnedSaveFuncInfo.ErrorList.Count == 0)
            {
                ErrorList.Add(returnedSaveFuncInfo.ErrorMessage ?? "");
            }
            ErrorList.AddRange(returnedSaveFuncInfo.ErrorList);
            WarningList.AddRange(returnedSaveFuncInfo.WarningList);
            InformationList.AddRange(returnedSaveFuncInfo.InformationList);
            return this;
        }

        public virtual ReturnedSaveFuncInfo AddReturnedValue(Exception ex)
        {
            return AddError(ex is OperationCanceledException ? "token is Cancelled!" : ex?.Message ?? "");
        }

        /// <summary>
        /// A Warning goes to the warnings; every other state is an error.
        /// </summary>
        public virtual ReturnedSaveFuncInfo AddReturnedValue(ReturnedState state, string message)
        {
            return state == ReturnedState.Warning ? AddWarning(message) : AddError(message);
        }

        public ReturnedSaveFuncInfo AddError(string message)
        {
            ErrorList.Add(message);
            return this;
        }

        public ReturnedSaveFuncInfo AddWarning(string message)
        {
            WarningList.Add(message);
            return this;
        }

        public ReturnedSaveFuncInfo AddInformation(string message)
        {
            InformationList.Add(message);
            return this;
        }

        public ReturnedSaveFuncInfo AddErrorTokenIsCancelled(string message = "token is Cancelled!")
        {
            return AddError(message);
        }
    }
}
