/*
 * Sets up and tears down the local entity cache for one client or server process. A constructor
 * validates the database and image paths, builds the aggregate SQL repository, and stores the new
 * instance in the static StaticCache. It then creates the ClientHub buffer and the web service
 * handlers, subscribes to sync-done events and configures the chunked uploader on the repository.
 * ConnectAsync waits until the repository exposes local settings before it connects the buffer.
 * HardReset deletes the database file while holding the shared database lock, then disposes;
 * Dispose releases every component and unhooks the sync handler.
 */
using ClientHub;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using EntityCache.Cache.Repository;
using EntityCache.Core;
using EntityCache.Entities;
using Newtonsoft.Json;
using Ninject;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using static PacketParser.Entities.Sync;
using PacketParser.EventArgs;
using Nito.AsyncEx;
using SharedPerformanceEntites.Entities.Interfaces;
using SQLite;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Uploader;
using EntityCache.Core.Repository;

namespace EntityCache
{
	/// <summary>
	/// The most recently constructed instance is published through StaticCache, which the sync
	/// handler reads instead of this.
	/// </summary>
	public class ClsCache : Obsevable, INpDisposable
	{
		/// <summary>
		/// Closed by HardReset and Dispose, and passed to AggregatorManager.Initialize by the
		/// injected-repository constructor.
		/// </summary>
		private SQLiteAsyncConnection asyncConnection;

		internal readonly string imagePath = null;




		#region Properties

		public WebContextHolder Context { get; private set; }

		public WebServiceHandlers WebService { get; private set; }

		public CustomerAddressCacheRepository CusAddress { get; private set; }

		public ClientHub.Buffer Buffer { get; private set; }

		/// <summary>
		/// Each constructor assigns this to the instance being built, and Dispose sets it back to
		/// null.
		/// </summary>
		public static ClsCache StaticCache { get; set; }

		public IDatabaseManager DatabaseManager
		{
			// Null until a constructor has assigned CacheRepository, and again after Dispose.
			get => CacheRepository?.DatabaseManager;
		}

		/// <summary>
		/// Static, so it is shared by all instances and the last constructor to run wins; HardReset
		/// deletes the file at this path.
		/// </summary>
		static internal string dbPath { get; private set; }

		public AggregateSqlRepository CacheRepository { get; private set; }

        private static ILocalSettingRepository s_localSetting;
        public bool Initialized
        {
            // Reports false while CacheRepository is null, that is, before initialization finishes
            // or after Dispose.
            get => CacheRepository?.Initialized ?? false;
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Keeps any Context that already exists; a failure is only logged, so Context can remain
        /// null afterwards.
        /// </summary>
        private void InitContext()
        {
            try
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                Context = Context  ?? WebContextHolder.GetWebContextHolder();

                stopwatch.Stop();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

		/// <summary>
		/// Client constructor. A null dbPath, a dbPath that is a directory, or a missing image
		/// folder throw before any state is built; unlike the other constructor, this one does not
		/// create the image folder.
		/// </summary>
		public ClsCache(string dbPath, string imagePath, int CachingTimeSeconds, ENSource source, IImageResizer resizer = null) // Client
		{
			if (File.Exists(dbPath) && (File.GetAttributes(dbPath) & FileAttributes.Directory) == FileAttributes.Directory)
			{
				throw new ArgumentException("dbfile name is not valid");
			}

			ClsCache.dbPath = dbPath ?? throw new ArgumentException("Argument is needed", "dbPath");
			this.imagePath = imagePath ?? throw new ArgumentException("Argument is needed", "imagePath");
			if (!Directory.Exists(imagePath))
			{
				throw new ArgumentException("Image path does not exists");
			}
			using (var monitor = new PerfMonitor(".ctor"))
			{
                // Progress marker that is included in the error log entry when a step inside the
                // try fails.
                int line = 0;
                try
				{
					StaticCache = this;

					Source = source;
                    line = 1;
                    Resizer = resizer;

                    line = 2;

					line = 3;

					line = 5;
					InitContext();
					// Blocks until the repository is built, so CacheRepository exists before the
					// uploader below is attached to it.
					AsyncContext.Run(() => InitializeAsync(CachingTimeSeconds, 10));

					line = 8;
					// Fire-and-forget: it polls once a second until user information is available,
					// then makes that user's accounting record the current user, looking up
					// Guid.Empty when no user information is returned.
					if (source != ENSource.RemoteServer)
					{
						Task.Run(async () =>
						{
							try
							{
								while (CacheRepository?.IUserInformation == null)
								{
									await Task.Delay(1000);
								}
								var userInfo = await UserInformationBusiness.GetAsync();
								var acc = await UserAccBusiness.GetAsync(userInfo?.UserAccountingGuid ?? Guid.Empty);

								if (acc != null)
								{
									UserAccBusiness.SetCurrentUser(acc);

								}
							}
							catch (Exception ex)
							{
								WebErrorLog.ErrorLogInstance.StartLog(ex);
							}
						});
					}
					line = 18;
					// Extension loading is turned off and the SignalR module is registered;
					// DI.Kernel is assigned before Buffer receives it.
					DI.Kernel = new StandardKernel(new NinjectSettings { LoadExtensions = false }, new SignalrNinjectModule());

					Buffer = new ClientHub.Buffer(Source, DI.Kernel, Context);

					WebService = new WebServiceHandlers(Buffer, imagePath, this);
					// Removing the handler before adding it keeps this instance from being
					// subscribed twice.
					SyncInstance.OnSyncDoneResponse -= SyncInstance_OnSyncDoneResponse;

					line = 19;
					SyncInstance.OnSyncDoneResponse += SyncInstance_OnSyncDoneResponse;
					line = 20;
					Stopwatch stopwatch = new Stopwatch();
					stopwatch.Start();
					CacheRepository.Upload = new Upload(this.Context);
					// Uploads are sent in chunks of 256 to 512 KB, retried on fault, and use the
					// image folder for temporary files.
					CacheRepository.Upload.Init(
						new UploadConfig
						{
							BufferClient = Buffer,
							MaxChunkKb = 512,
							MinChunkKb = 256,
							RetryOnFault = true,
							TempPath = imagePath
						});
                    stopwatch.Stop();
                    Console.WriteLine($"Upload init: {stopwatch.Elapsed}");

                    line = 21;
                }
                catch (ArgumentException ex)
				{
					// Argument errors reach the caller; any other exception is only logged, which
					// leaves a partly built instance.
					throw ex;
				}
				catch (ThreadAbortException)
				{ }
				catch (OperationCanceledException x)
				{ }
				catch (Exception e)
				{
					WebErrorLog.ErrorLogInstance.StartLog(e, $"111111//line:{line}");
				}
			}

		}

		/// <summary>
		/// Constructor that takes an existing repository, database manager and kernel. Argument
		/// errors raised inside its try are logged rather than thrown, and it creates the image
		/// folder when it is missing.
		/// </summary>
		public ClsCache(string SqlitedbPath, string imagePath, int CachingTimeSeconds, ENSource source, IImageResizer resizer, AggregateSqlRepository aggregateSqlRepository, IDatabaseManager databasemanager, StandardKernel kernel)
		{
			using (var Monitor = new PerfMonitor(".ctor"))
			{
				try
				{
					StaticCache = this;

					Source = source;
					Resizer = resizer;

					dbPath = SqlitedbPath ?? throw new ArgumentException("Argument is needed", "dbPath");
					this.imagePath = imagePath ?? throw new ArgumentException("Argument is needed", "imagePath");
					if (!Directory.Exists(imagePath))
					{
						Directory.CreateDirectory(imagePath);
					}
					if (!Directory.Exists(imagePath))
					{
						throw new ArgumentException("Image path does not exists");
					}

					InitContext();

					CacheRepository = AggregatorManager.Initialize(aggregateSqlRepository, databasemanager, CachingTimeSeconds, asyncConnection, Context);

					// LocalMultiClient and RemoteServer skip loading the current user; every other
					// source loads it synchronously.
					switch (source)
					{
						case ENSource.LocalMultiClient:
						case ENSource.RemoteServer:
							break;

						default:
							AsyncContext.Run(async () =>
							{
								try
								{

									var userInfo = await UserInformationBusiness.GetAsync();
									// If user information is null, dereferencing it throws, and
									// the exception is caught and logged below.
									var acc = await UserAccBusiness.GetAsync(userInfo.UserAccountingGuid);

									if (acc != null)
									{
										UserAccBusiness.SetCurrentUser(acc);
									}
								}
								catch (Exception ex)
								{
									WebErrorLog.ErrorLogInstance.StartLog(ex);
								}
							});

							break;
					}

					Buffer = new ClientHub.Buffer(Source, kernel, Context);

					// A RemoteServer instance gets no WebServiceHandlers, so WebService stays
					// null.
					if (source != ENSource.RemoteServer)
					{
						WebService = new WebServiceHandlers(Buffer, imagePath, this);
					}

                    SyncInstance.OnSyncDoneResponse -= SyncInstance_OnSyncDoneResponse;

					SyncInstance.OnSyncDoneResponse += SyncInstance_OnSyncDoneResponse;
					CacheRepository.Upload = new Upload(Context);
					CacheRepository.Upload.Init(
						new UploadConfig
						{
							BufferClient = Buffer,
							MaxChunkKb = 512,
							MinChunkKb = 256,
							RetryOnFault = true,
							TempPath = imagePath
						});

					DI.Kernel = kernel;
				}
				catch (ThreadAbortException)
				{ }
				catch (OperationCanceledException x)
				{ }
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex, "22222");
				}

			}

			// Assigned again after the using block, so StaticCache points here even when the try
			// block failed.
			StaticCache = this;
		}

		/// <summary>
		/// Persist synchronization status
		/// </summary>
		private async Task SyncInstance_OnSyncDoneResponse(object arg, SyncDoneResponseEventArgs e)
		{
			// Persists the sync info carried by the event into the stored user information,
			// creating the Sync container when it is absent.
			using (var monitor = new PerfMonitor("SyncInstance_OnSyncDoneResponse"))
			{
				try
				{
					// Polls the static instance once a second and does not stop until its
					// repository reports that it is initialized.
					while (!StaticCache.Initialized)
					{
						await Task.Delay(1000);
					}

					UserInformationBusiness userInformation = UserInformationBusiness.Get();
					if (userInformation != null)
					{
						userInformation.SyncInfo = userInformation.SyncInfo ?? new PacketParser.Entities.Sync();

						userInformation.SyncInfo.SyncInfo = e.SyncInfo;
                        await userInformation.SaveAsync(10, "");
                    }
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
				}
			}
		}

		#endregion Constructors

		private async Task InitializeAsync(int CachingTimeSeconds, short tryCount = 10)
		{
			// Uses the static dbPath and Source, so Source has to be set before this runs; the
			// constructor sets it first.
			CacheRepository = await AggregatorManager.InitializeAsync(dbPath, CachingTimeSeconds, Context, Source);
		}

		#region Connect
		
		public ENSource Source { get; private set; }



		internal IImageResizer Resizer { get; set; }

		/// <summary>
		/// Returns a cancellation error at once if the token is already cancelled. While waiting
		/// for local settings, a cancelled token makes Task.Delay throw, which produces a Canceled
		/// status. Otherwise it passes the database GUID and a 30000 ms timeout to
		/// Buffer.ConnectAsync.
		/// </summary>
		public async Task<ReturnedSaveFuncInfoWithValue<LoginResponseEventArgs>> ConnectAsync(List<ClientConfig> configs, CancellationToken token)
		{
			using (var monitor = new PerfMonitor("ConnectAsync"))
			{
				int line = 0;

				var ret = new ReturnedSaveFuncInfoWithValue<LoginResponseEventArgs>();
				try
				{
					line = 1;
					if (token.IsCancellationRequested)
					{
						return ret.AddErrorTokenIsCancelled("token is Cancelled!");
					}


					line = 2;
					while (CacheRepository?.ILocalSetting == null)
					{
						line = 3;
						await Task.Delay(1000, token);
					}
					line = 40;
					var result = await Buffer.ConnectAsync(configs, token, await LocalSettingBusiness.GetDbGuidAsync(), 30000).ConfigureAwait(false);
					ret.AddReturnedValue(result);
					ret.value = result.value;
				}
				catch (OperationCanceledException ex)
				{
					ret.AddReturnedValue(ex);
					ret.value = new LoginResponseEventArgs()
					{
						Status = EnLoginResult.Canceled
					};
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//Buffer is null:{Buffer == null}//isDisposed:{IsDisposed}//Configs:{configs.ToStringJson(Formatting.None)}");
					ret.AddReturnedValue(ex);

					ret.value = new LoginResponseEventArgs()
					{
						Status = EnLoginResult.ExceptionOccured
					};
				}
				finally
				{
					// Guarantees that callers always receive a non-null value, which is
					// ExceptionOccured when no other value was set.
					ret.value = ret?.value ?? new LoginResponseEventArgs
					{
						Status = EnLoginResult.ExceptionOccured
					};
				}
				return ret;
			}
		}

		#endregion Connect


		public async Task HardReset()
		{
			using (var monitor = new PerfMonitor("HardReset"))
			{
				try
				{
					// Holding the shared lock keeps other code that waits on the same semaphore
					// away from the connection while it is closed and the file is deleted.
					await Locks.DbSemaphore.WaitAsync();
					try
					{
						if (asyncConnection != null)
						{
							await asyncConnection?.CloseAsync();
						}
						File.Delete(dbPath);
					}
					finally
					{
						Locks.DbSemaphore.Release();
					}
					Context?.Dispose();
					// Runs after the lock is released, leaving this instance disposed and
					// StaticCache null.
					Dispose();
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
				}
			}
		}


		#region IDisposable

		/// <summary>
		/// A separate semaphore from Locks.DbSemaphore, which is the one HardReset waits on.
		/// </summary>
		private SemaphoreSlim DbSemaphore { get; set; } = new SemaphoreSlim(1, 1);

		public bool IsDisposed { get; private set; }
      
		public void Dispose()
		{
			Dispose(true);
		}

		public void Dispose(bool disposing)
		{
			using (var monitor = new PerfMonitor("Dispose"))
			{
				try
				{
					// IsDisposed is set before any cleanup, so repeated calls return immediately
					// even if an earlier cleanup threw part way.
					if (IsDisposed)
					{
						return;
					}
					IsDisposed = true;
					// Writes a marker log entry, tagged with a random GUID, that records this
					// disposal.
					WebErrorLog.ErrorLogInstance.StartLog(new Exception("🌿🌿🌿🌿🌿🌿FOR TEST.ClsCache Disposed🌿🌿🌿🌿🌿🌿"), Guid.NewGuid().ToString());
					Task.Run(DisposeObservers);
					StaticCache = null;
					Buffer?.Dispose();
					Buffer = null;
					// The uploader hangs off the repository, so it is disposed before the
					// repository itself.
					CacheRepository?.Upload?.Dispose();
					CacheRepository?.Dispose();
					CacheRepository = null;
					WebService?.Dispose();
					WebService = null;
					// The connection close runs in the background and is not awaited, so Dispose
					// returns before it finishes.
					Task.Run(() =>
					{
						asyncConnection?.CloseAsync();
						asyncConnection = null;
					});
					CusAddress?.Dispose();
					CusAddress = null;
					s_localSetting?.Dispose();
					s_localSetting = null;
					SyncInstance.OnSyncDoneResponse -= SyncInstance_OnSyncDoneResponse;
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
				}

			}
		}

		#endregion IDisposable
	}
}
