/*
 * Keeps a single in-memory list of remembered logins and mirrors it as JSON under the "Remember"
 * key of the app's private shared preferences. Reads go through GetLoginRemember, which loads from
 * preferences only while the list is empty. Writes go through SetLoginRemember, which merges an
 * entry by User and re-saves the whole list. Exactly one entry is expected to carry IsLastLogedIn,
 * and GetLastLoginRemember relies on that. SetItemLastItem and the Logins setter push changes to
 * observers.
 */
using Android.Content;
using Java.Lang;
using Newtonsoft.Json;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Info;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IXRIVAN.Classes.ViewModels
{
    public class LoginRememberModel : Observable<LoginRemember>
    {
        /// <summary>
        /// Created lazily on first access to Instance; the constructor is private, so this is the
        /// only way to get the model.
        /// </summary>
        private static LoginRememberModel instance;
        public static LoginRememberModel Instance { get { if (instance == null) instance = new LoginRememberModel(); return instance; } }
        IReadOnlyCollection<LoginRemember> logins = new List<LoginRemember>() { };
        /// <summary>
        /// Initial count 1 lets only one caller at a time run GetLoginRemember's load step. It is
        /// not reentrant, so code running inside that step must not call GetLoginRemember again.
        /// </summary>
        System.Threading.SemaphoreSlim semaphore = new System.Threading.SemaphoreSlim(1);

        private LoginRememberModel()
        {
            // The list starts empty, so this always loads from preferences on construction.
            if (!logins.Any())
                logins = GetLoginRemember();
        }

        public IReadOnlyCollection<LoginRemember> Logins
        {
            get => logins;
            set
            {
                logins = value;
                // Observers receive the whole collection here, unlike SetItemLastItem, which sends
                // only the changed item.
                Notify(logins);
            }
        }

        public void Reset()
        {
            using var performanceLog = new PerfMonitor(nameof(Reset));
            try
            {
                var last = GetLastLoginRemember();
                // Drops every entry whose User matches the current last login, then persists what
                // remains.
                logins = logins.ToList()?.Where(w => w.User != last.User)?.ToList();

                var editor = Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).Edit();
                editor.PutString("Remember", JsonConvert.SerializeObject(logins));
                editor.Apply();
            }
            catch (System.Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        internal void SetItemLastItem(LoginRemember item)
        {
            try
            {
                // Clears the flag on every stored entry first, so SetLoginRemember's check for
                // more than one last login passes once item is merged.
                foreach (var w in logins)
                    w.IsLastLogedIn = false;
                item.IsLastLogedIn = true;
                SetLoginRemember(item);
                Notify(item);
            }
            catch (System.Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        public void test()
        {
            string prefs = Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).GetString("Remember", "");

            if (!string.IsNullOrEmpty(prefs))
            {
                try
                {
                    // Rewrites the stored value as only the first entry, serialized as a single
                    // object rather than a list, and empties the in-memory list. The next load
                    // then goes through UpdateLoginData. Errors are ignored.
                    logins = JsonConvert.DeserializeObject<List<LoginRemember>>(prefs);
                    var json = JsonConvert.SerializeObject(logins.First());
                    logins = new List<LoginRemember>();
                    var editor = Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).Edit();
                    editor.PutString("Remember", json);
                    editor.Apply();
                }
                catch ( System.Exception ex)
                {
                }
            }
        }

        public IReadOnlyCollection<LoginRemember> GetLoginRemember()
        {
            try
            {
                semaphore.Wait();
                if (!logins.Any())
                {
                    string prefs = Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).GetString("Remember", "");

                    if (!string.IsNullOrEmpty(prefs))
                    {
                        try
                        {
                            // If the stored text is not a JSON list, either catch treats it as one
                            // serialized LoginRemember object.
                            logins = JsonConvert.DeserializeObject<List<LoginRemember>>(prefs);
                        }
                        catch (Java.Lang.Exception)
                        {
                            UpdateLoginData(prefs);
                        }
                        catch (System.Exception x)
                        {
                            UpdateLoginData(prefs);
                        }
                    }
                }
                // A stored JSON null yields null here. It is replaced by one entry whose
                // DatabaseName is a fresh GUID plus ".db".
                if (logins == null)
                    logins = new List<LoginRemember> {
                        new LoginRemember{ DatabaseName=Guid.NewGuid().ToString()+".db"}
                    };
                return logins;
            }
            catch (System.Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            finally
            {
                semaphore.Release();
            }
        }

        private void UpdateLoginData(string prefs)
        {
            using var performanceLog = new PerfMonitor(nameof(UpdateLoginData));
            try
            {
                var prevLogin = JsonConvert.DeserializeObject<LoginRemember>(prefs);
                prevLogin.IsLastLogedIn = true;
                // Setting logins before SetLoginRemember makes its Any check true. Otherwise it
                // would call GetLoginRemember and block on the semaphore that the caller already
                // holds.
                logins = new List<LoginRemember>() { prevLogin };
                SetLoginRemember(prevLogin);
            }
            catch (System.Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        public void SetLoginRemember(LoginRemember remember)
        {
            using var performanceLog = new PerfMonitor(nameof(SetLoginRemember));
            try
            {
                if (!logins.Any())
                    GetLoginRemember();

                // Entries are keyed by User. If two entries share a User, SingleOrDefault throws,
                // and the error is logged without saving.
                var prevRemember = logins.SingleOrDefault(w => w.User == remember.User);
                if (prevRemember != null)
                    prevRemember.Copy(remember);
                else
                {
                    var updatedLogins = logins.ToList();
                    updatedLogins.Add(remember);
                    logins = updatedLogins.ToList();
                }
                // Throws when more than one entry is flagged as the last login, so an inconsistent
                // list is never written.
                if (logins.Count(w => w.IsLastLogedIn) > 1)
                    throw new System.Exception("خطای یکتا نبودن اخرین لاگین");

                string prefs = JsonConvert.SerializeObject(logins);


                var editor = Application.Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).Edit();
                editor.PutString("Remember", prefs);
                editor.Apply();
            }
            catch (System.Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        internal LoginRemember GetLastLoginRemember()
        {
            using var performanceLog = new PerfMonitor(nameof(GetLastLoginRemember));
            try
            {
                var logins = GetLoginRemember();
                // With exactly one entry, that entry is returned whether or not it is flagged.
                // Otherwise the result is the single flagged entry, or null if none is flagged,
                // and an exception if several are. Failures are logged and rethrown.
                return logins.Count == 1 ? logins.First() : GetLoginRemember().SingleOrDefault(w => w.IsLastLogedIn);
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
    }
}
