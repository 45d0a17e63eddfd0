/*
 * Looks up user information by credentials, asking the server only when the cache has no usable
 * entry. In that case GetAsync parks a TaskCompletionSource in taskDictionary under the combined
 * credentials and opens a temporary connection with those credentials. It then waits for that
 * source or for a timeout. Instance_OnLoginResponse, hooked to the shared context in the
 * constructor, stores the response, completes the matching source and queues an acknowledgement.
 * taskLock guards every access to the shared dictionary.
 */
using ClientHub;
using EntityCache.Business;
using EntityCache.Mapping.BusinessMappers;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace EntityCache.WebService.Repository
{
    public class UserInfoWebServiceRepository : IDisposable
    {
        private ClsCache Cache;
        private List<ClientConfig> configs;
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; } = false;
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;
                if (Cache?.Context != null)
                    Cache.Context.LoginExtention.OnLoginResponse -= Instance_OnLoginResponse;
                Cache = null;
                configs = null;
                taskDictionary = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Keyed by username followed by password, so "user1" and "pw" give "user1pw". It holds at
        /// most one pending waiter per key.
        /// </summary>
        Dictionary<String, TaskCompletionSource<UserInformationBusiness>> taskDictionary = new Dictionary<string, TaskCompletionSource<UserInformationBusiness>>();
        private readonly object taskLock = new object();
        public UserInfoWebServiceRepository(ClsCache cache)
        {
            Cache = cache;
            Cache.Context.LoginExtention.OnLoginResponse += Instance_OnLoginResponse;
        }
        private async Task Instance_OnLoginResponse(object sender, LoginResponseEventArgs e)
        {
            var monitor = new PerfMonitor(nameof(Instance_OnLoginResponse));
            // Records the last step reached, so the error log shows where the handler failed.
            int line = 0;
            try
            {

                if (Cache == null) return;
                line = 1;
                var token = Cache.Buffer.CancellationToken;
                
                line = 20;
                await UserInformationBusiness.ProccessLoginResponse(e, token, 10);
                line = 3;
                var key = e.CustomerUserName + e.CustomerPassword;
                line = 4;
                TaskCompletionSource<UserInformationBusiness> pending = null;
                // The lookup happens under the lock but the completion happens outside it, so the
                // waiter's continuations cannot run while taskLock is held. TrySetResult does
                // nothing if the source was already cancelled by a newer request.
                lock (taskLock)
                {
                    if (taskDictionary.ContainsKey(key))
                        pending = taskDictionary[key];
                }
                if (pending != null)
                {
                    pending.TrySetResult(UserInformationMapper.Instance.Map(e.UserInfo, null));
                }

                line = 5;
                if (token.IsCancellationRequested) return;
                line = 6;
                // The acknowledgement is queued on the thread pool and not awaited, so the handler
                // returns without waiting for the send.
                Task.Run(() => Cache.Buffer.SendData(LoginExtention.GenerateOnLoginResponseProcessedPacket(), Priority.Normal));

            }
            catch (OperationCanceledException)
            {
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//ClsCache.StaticCache.DatabaseManager is null:{ClsCache.StaticCache?.DatabaseManager == null}//isDisposed:{IsDisposed}" + "/*خدا وکیلی توی لاین20 نباید خطا بده!*/");
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Cancellation is reported in the returned value, not thrown. expireAfter is in
        /// milliseconds and defaults to 10000.
        /// </summary>
        public async Task<ReturnedSaveFuncInfoWithValue<UserInformationBusiness>> GetAsync(string customerUsername, string customerPassword, CancellationToken token, WebContextHolder context, int expireAfter = 10000)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<UserInformationBusiness>();
            try
            {
                if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                var cachedUser = await Cache.CacheRepository.IUserInformation.GetByCredentialAsync(customerUsername, customerPassword);
                ret.value = cachedUser;
                if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                // A cached user with a nonzero DepId counts as complete and is returned without
                // any connection. A missing user, or one with DepId 0, goes on to the server
                // sign-in.
                if (ret.value != null && ret.value.DepId != 0)
                {
                    ret.value = await Cache.CacheRepository.IUserInformation.GetByCredentialAsync(customerUsername, customerPassword);
                    return ret;
                }
                if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                var key = customerUsername + customerPassword;
                var tcs = new TaskCompletionSource<UserInformationBusiness>();
                // A second call with the same credentials cancels the earlier source and takes its
                // place. The earlier caller's WhenAny then ends on its cancelled task, and its
                // await of tcs.Task throws OperationCanceledException, which lands in its returned
                // value.
                lock (taskLock)
                {
                    if (taskDictionary.ContainsKey(key))
                    {
                        taskDictionary[key].TrySetCanceled();
                        taskDictionary[key] = tcs;
                    }
                    else
                    {
                        taskDictionary.Add(key, tcs);
                    }
                }
                if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                // The configurations are copied so that writing the credentials below leaves the
                // shared list unchanged.
                var configTmp = Aux.CopyAll(configs);
                foreach (var config in configTmp)
                {
                    if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    config.CustomerPassword = customerPassword;
                    config.CustomerUsername = customerUsername;

                }
                if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                // The connection serves this sign-in alone and is disposed when it returns.
                using var bufferTmp = new ClientHub.Buffer(Cache.Source, DI.Kernel, context);
                if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                await bufferTmp.ConnectAsync(configTmp, token,  await LocalSettingBusiness.GetDbGuidAsync());
                if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                // If the token is cancelled, the delay ends too, and the check after WhenAny then
                // returns a cancellation error.
                Task cancel = Task.Delay(expireAfter, token);
                if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                Task finishedTask = await Task.WhenAny(tcs.Task, cancel)
                                                       .ConfigureAwait(false);
                if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                // On timeout the result falls back to a fresh cache read, which may still be null
                // or have DepId 0.
                if (finishedTask == cancel)
                {
                    ret.value = await Cache.CacheRepository.IUserInformation.GetByCredentialAsync(customerUsername, customerPassword);
                    return ret;
                }
                // The task has already finished here, so this await only unwraps its result or
                // throws its cancellation.
                ret.value = await tcs.Task;
            }
            catch (OperationCanceledException ex) { ret.AddReturnedValue(ex); }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }


    }
}
