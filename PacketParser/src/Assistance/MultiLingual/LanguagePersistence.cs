/*
 * Translates text keys using a per-language CSV file. The constructor starts GetAll on the thread
 * pool and does not wait for it. GetAll loads the file, or creates a starter file and then loads
 * it, and sets isCached only when no error was recorded. Lookups spin until isCached is set or the
 * object is disposed, then read the dictionary while holding the same one-slot semaphore. Dispose
 * sets IsDisposed first so that waiting lookups can stop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using static PacketParser.Entities.WebErrorLog;
using SharedPerformanceEntites.Entities.Interfaces;

namespace PacketParser.Assistance.MultiLingual
{
    public class LanguagePersistence : INpDisposable
    {
        private bool isCached = false;
        private string FileName
        {
            get
            {
                // The path is relative to the process's current directory: "Language", then the
                // key that Utilities.GetKey returns for the selected language, then ".csv".
                return Path.Combine(".", "Language" + Utilities.GetKey<LanguageTypes>(SelectedLangauge) + ".csv");
            }
        }
        private LanguageTypes SelectedLangauge
        {
            get;
            set;
        }
        ConcurrentDictionary<string, string> lstLangauge
        {
            get; set;
        } = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// This one-slot semaphore makes loading and lookups run one at a time. LoadFromFile and
        /// CreateNewFile do not take it themselves, because they run inside GetAll, which already
        /// holds it.
        /// </summary>
        readonly private SemaphoreSlim _fileReadSemaphore = new SemaphoreSlim(1, 1);

        public LanguagePersistence(LanguageTypes selectedLangauge)
        {
            SelectedLangauge = selectedLangauge;
            // The constructor returns before loading finishes. The result that GetAll returns is
            // not kept.
            Task.Run(() => this.GetAll());
        }
        public bool IsDisposed { get; private set; } = false;

        async private Task<ReturnedSaveFuncInfo> LoadFromFile()
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {

                // The dictionary is replaced before the read. If the read fails, the map ends up
                // empty.
                lstLangauge = new ConcurrentDictionary<string, string>();



                var lst = CsvFile.Read(FileName);
                if (lst.HasError)
                {
                    // A failed read returns ret without an error added, so GetAll still treats the
                    // load as successful and sets isCached.
                    return ret;
                }
                foreach (var item in lst.value)
                {

                    var language = new Language(item);
                    if (!string.IsNullOrEmpty(language.KeyLang))
                    {
                        // TryAdd keeps the first row for a duplicated key and ignores later ones.
                        // Rows with an empty key are skipped before this step.
                        lstLangauge.TryAdd(language.KeyLang, language.ValueLang);
                    }
                }

            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        public string GetValue(string key)
        {
            // Runs the async lookup on its own context and blocks the caller until it completes.
            return Nito.AsyncEx.AsyncContext.Run(() => GetValueAsync(key));
        }
        async public Task<string> GetValueAsync(string key)
        {
            var ret = key;
            try
            {
                // This is a busy loop that does not yield. If GetAll records an error, isCached
                // stays false, and the loop ends only when Dispose runs, which makes the method
                // return the key unchanged.
                while (!isCached)
                {
                    if (IsDisposed)
                    {
                        return key;
                    }
                }
                _fileReadSemaphore.Wait();

                if (string.IsNullOrEmpty(key))
                {
                    return "";
                }

                string find;
                if (lstLangauge.TryGetValue(key, out find) && !string.IsNullOrEmpty(find))
                {
                    return find;
                }
                else
                {

                    // A missing key or an empty translation is thrown only so that the catch logs
                    // it. For a key "Save" with no entry, the caller gets "Save" back.
                    throw new Exception(string.Format("key not translated :{0}//lag:{1}", key, SelectedLangauge));
                }

            }
            catch (Exception ex)
            {
                ex.StartLog();
                return key;

            }
            finally
            {
                // Dispose disposes the semaphore, so releasing it here would throw. After
                // disposal, a call to Wait throws too; the catch logs that and the method returns
                // the key.
                if (!IsDisposed)
                {
                    _fileReadSemaphore.Release();
                }
            }


            
        }
        async private Task<ReturnedSaveFuncInfoWithValue<ConcurrentDictionary<string, string>>> CreateNewFile()
        {
            var lst = new List<string>();
            var ret = new ReturnedSaveFuncInfoWithValue<ConcurrentDictionary<string, string>>();
            try
            {
                // Writes a header row naming the KeyLang and ValueLang columns and one sample
                // Key,Value row, then loads the new file right away.
                lst.Add("KeyLang,ValueLang");

                lst.Add("Key,Value");

                ret.AddReturnedValue(await CsvFile.CrerateNewAsync(FileName, lst));
                ret.AddReturnedValue(await LoadFromFile());

            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        async public Task<ReturnedSaveFuncInfo> GetAll()
        {
            var ret = new ReturnedSaveFuncInfoWithValue<ConcurrentDictionary<string, string>>();
            try
            {
                await _fileReadSemaphore.WaitAsync();
                // An error from the existence check is taken to mean the file is absent, which
                // leads to creating it.
                var exist = CsvFile.Exsist(FileName);
                if (!exist.HasError)
                {
                    ret.AddReturnedValue(await LoadFromFile());
                }
                else
                {
                    ret.AddReturnedValue(await CreateNewFile());
                }
                if (!ret.HasError)
                {
                    isCached = true;
                }

            }
            catch (Exception ex)
            {
                ex.StartLog();

                ret.AddReturnedValue(ex);
            }
            finally
            {
                _fileReadSemaphore.Release();
            }


            return ret;
        }

        public void Dispose()
        {
            if (IsDisposed)
                return;

            // This is set before the semaphore is disposed, so that spinning lookups leave their
            // loop and do not use the disposed semaphore.
            IsDisposed = true;//cause to finish thread
            _fileReadSemaphore?.Dispose();
            lstLangauge?.Clear();
            lstLangauge = null;
        }
    }
}
