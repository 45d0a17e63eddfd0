/*
 * Builds a set of web-service repository objects over a shared ClsCache and runs a background loop
 * that resends unsent records while the client is logged in. Initialize picks which repositories
 * to create from the cache's Source and from which repository interfaces the cache exposes. The
 * constructor hooks the buffer's Connected, LoggedIn and Disconnected events. A successful login
 * starts SendData2Server under the static _sendToken, and a later login or a disconnect cancels
 * that token so the running loop stops at its next check. Dispose unhooks the buffer events and
 * releases the repositories.
 */
using ClientHub;
using EntityCache.Business;
using EntityCache.Business.Accounting.Aghsat;
using EntityCache.Business.Crm;
using EntityCache.Business.Tickets;
using EntityCache.Interfaces;
using EntityCache.WebService;
using EntityCache.WebService.Repository;
using EntityCache.WebService.Repository.Files;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using SD3 = System.Drawing.Drawing2D;
using static EntityCache.Business.NewsBusiness;
using static ClientHub.Buffer;
using System.Runtime.CompilerServices;
using static EntityCache.WebService.Repository.ReceptionWebServiceRepository;
using EntityCache.WebService.Repository.Tickets;
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using SharedPerformanceEntites.Entities;
using System.Data.Common;
using SQLite;

namespace EntityCache
{
	/// <summary>
	/// Also registers itself with ClsCache.StaticCache as an observer, so the static cache holds a
	/// reference to each instance built.
	/// </summary>
	public class WebServiceHandlers : INpDisposable, IDisposable, IObserver
	{
		public bool IsDisposed
		{
			get;
			private set;
		}

		/// <summary>
		/// Teardown runs inside one try block, so a throw at any step skips every later step. The
		/// num counter is written before each step and logged with the exception to show how far
		/// teardown got.
		/// </summary>
		public void Dispose()
		{
			int? num = 0;
			try
			{
				if (IsDisposed)
					return;
				num = 1;
				// The flag is set before anything is released, so a running SendData2Server sees
				// IsDisposed at its next check and returns instead of using half-released
				// repositories. A second Dispose call returns at the check above.
				IsDisposed = true;
				num = 2;
				// _sendToken is static, so this cancels whichever send loop the most recent login
				// started, even one started through another instance's buffer.
				_sendToken?.Cancel();
				num = 3;
				hyperLink?.Dispose();
				num = 4;
				hyperLink = null;
				num = 5;
				HesabTree?.Dispose();
				num = 6;
				HesabTree = null;
				num = 7;
				news?.Dispose();
				num = 8;
				news = null;
				num = 9;
				depot?.Dispose();
				num = 10;
				depot = null;
				num = 11;
				productVahed?.Dispose();
				num = 12;
				productVahed = null;
				num = 13;
				productGroups?.Dispose();
				num = 14;
				productGroups = null;
				num = 15;
				Products?.Dispose();
				num = 16;
				Products = null;
				num = 17;
				customerTitle?.Dispose();
				num = 18;
				customerTitle = null;
				num = 18;
				customerGroup?.Dispose();
				num = 19;
				customerGroup = null;
				num = 20;

				Customers?.Dispose();
				num = 21;
				Customers = null;
				num = 22;
				Sync?.Dispose();
				num = 23;
				Sync = null;

				num = 24;
				ContactUs?.Dispose();
				num = 25;
				ContactUs = null;

				num = 26;
				UserInfo?.Dispose();
				num = 27;
				UserInfo = null;
				num = 28;
				fileInfo?.Dispose();
				num = 29;
				fileInfo = null;
				num = 30;
				Reception?.Dispose();
				num = 31;
				Reception = null;
				num = 32;
				Order?.Dispose();
				num = 33;
				Order = null;
				delivery?.Dispose();
				num = 34;
				delivery = null;
				gps?.Dispose();
				num = 35;
				gps = null;
				visit?.Dispose();
				visit = null;
				num = 36;
				ExecuteQuery?.Dispose();
				ExecuteQuery = null;
				num = 37;
				AghsatAshkhas?.Dispose();
				AghsatAshkhas = null;
				num = 38;
				AghsatShakhsi?.Dispose();
				AghsatShakhsi = null;
				num = 39;
				CallingLog?.Dispose();
				CallingLog = null;
				num = 40;
				ViewCheckM?.Dispose();
				ViewCheckM = null;
				num = 41;
				ViewCheckSh?.Dispose();
				ViewCheckSh = null;
				num = 42;
				TafsilLevel?.Dispose();
				TafsilLevel = null;
				num = 43;
				LastPrice?.Dispose();
				LastPrice = null;
				num = 44;
				Ticket?.Dispose();
				Ticket = null;
				num = 45;
				TicketDet?.Dispose();
				TicketDet = null;
				num = 46;
				TicketPart?.Dispose();
				TicketPart = null;
				num = 47;
				// Handlers are removed before the buffer is disposed, so the buffer cannot call
				// back into this released instance.
				if (_buffer != null)
				{
					_buffer.Disconnected -= Buffer_Disconnected;
					_buffer.LoggedIn -= Buffer_LoggedIn;
					_buffer.Connected -= Buffer_Connected;
				}
				num = 48;
				_buffer?.Dispose();
				_buffer = null;
				num = 49;
				// With the static token null, the next Buffer_LoggedIn skips the cancel through
				// its null check and creates a fresh source.
				_sendToken = null;
				num = 50;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex, " The Error Line IS :" + num + " ");
			}
		}

		/// <summary>
		/// Each public repository is set only inside this class and stays null when Initialize does
		/// not build it for the cache's Source or when the cache lacks the matching repository
		/// interface. Callers must null-check before use.
		/// </summary>
		public EntityCache.WebService.Repository.HesabTreeWebServiceRepository HesabTree
		{
			get;
			private set;
		}

		public EntityCache.WebService.Repository.ProductWebServiceRepository Products
		{
			get;
			private set;
		}

		public EntityCache.WebService.Repository.CustomerWebServiceRepository Customers
		{
			get;
			private set;
		}

		public WebService.Repository.SyncWebServiceRepository Sync
		{
			get;
			private set;
		}

		public WebService.Repository.ContactUsWebServiceRepository ContactUs
		{
			get;
			private set;
		}
		public EntityCache.WebService.Repository.UserInfoWebServiceRepository UserInfo
		{
			get;
			private set;
		}

		public EntityCache.WebService.Repository.ReceptionWebServiceRepository Reception
		{
			get;
			private set;
		}

		public EntityCache.WebService.Repository.PardakhtWebServiceRepository Pardakht
		{
			get;
			private set;
		}
		public EntityCache.WebService.Repository.OrderWebServiceRepository Order
		{
			get;
			private set;
		}

		public EntityCache.WebService.Repository.VisitWebServiceRepository visit
		{
			get;
			private set;
		}

		public EntityCache.WebService.Repository.ExecuteQueryWebServiceRepository ExecuteQuery
		{
			get;
			private set;
		}
		public EntityCache.WebService.Repository.AghsatAshkhasWebServiceRepository AghsatAshkhas
		{
			get;
			private set;
		}		

		public EntityCache.WebService.Repository.AghsatShakhsiWebServiceRepository AghsatShakhsi
		{
			get;
			private set;
		}


		public EntityCache.WebService.Repository.CallingLogWebServiceRepository CallingLog
		{
			get;
			private set;
		}

		public EntityCache.WebService.Repository.ViewCheckMWebServiceRepository ViewCheckM
		{
			get;
			private set;
		}
		public EntityCache.WebService.Repository.ViewCheckShWebServiceRepository ViewCheckSh
		{
			get;
			private set;
		}
		public EntityCache.WebService.Repository.TafsilLevelWebServiceRepository TafsilLevel
		{
			get;
			private set;
		}
		public EntityCache.WebService.LastPriceWebServiceRepository LastPrice
		{
			get;
			private set;
		}
		public EntityCache.WebService.Repository.TicketWebServiceRepository Ticket
		{
			get;
			private set;
		}
		public EntityCache.WebService.Repository.Tickets.TicketDetWebServiceRepository TicketDet
		{
			get;
			private set;
		}
		public TicketPartWebServiceRepository TicketPart
		{
			get;
			private set;
		}
		public EntityCache.WebService.Repository.DescWebServiceRepository Desc
		{
			get;
			private set;
		}

		/// <summary>
		/// The constructor creates this directory if it does not exist before storing the path.
		/// </summary>
		internal readonly string imagePath;
		public string ImagePath
		{
			get
			{
				return imagePath;
			}
		}
		/// <summary>
		/// Private repositories follow the same creation rules as the public ones. Here they are
		/// only created in Initialize and released in Dispose.
		/// </summary>
		WebService.Repository.HyperLinkWebServiceRepository hyperLink;
		WebService.Repository.NewsWebServiceRepository news;
		EntityCache.WebService.Repository.DepotWebServiceRepository depot;
		WebService.Repository.ProductVahedWebServiceRepository productVahed;
		EntityCache.WebService.Repository.ProductGroupWebServiceRepository productGroups;
		EntityCache.WebService.Repository.CustomerTitleWebServiceRepository customerTitle;
		WebService.Repository.CustomerGroupWebServiceRepository customerGroup;
		WebService.Repository.Files.FileInfoWebServiceRepository fileInfo;
		EntityCache.WebService.Repository.DeliveryWebServiceRepository delivery;
		WebService.Repository.GpsWebServiceRepository gps;
		/// <summary>
		/// Connection whose events drive the send loop. It is null after Dispose, and the loop
		/// reads _buffer.LoginState, so the loop must stop before it is cleared.
		/// </summary>
		ClientHub.Buffer _buffer;


		/// <summary>
		/// Every exception is logged and swallowed, so the caller can receive an instance whose
		/// repositories were only partly built or not built at all.
		/// </summary>
		public WebServiceHandlers(ClientHub.Buffer buffer, string imagePath, ClsCache cache)
		{
			var logic = new PerfMonitor();
			try
			{
				// Subscribes to the static cache, not to the cache argument. If StaticCache is
				// null, no subscription happens.
				ClsCache.StaticCache?.Subscribe(this);
				_buffer = buffer;
				if (!Directory.Exists(imagePath))
				{
					Directory.CreateDirectory(imagePath);
				}

				this.imagePath = imagePath;
				// Events are hooked before Initialize runs, so a login raised while repositories
				// are still being built can already start the send loop.
				buffer.Disconnected += Buffer_Disconnected;
				buffer.LoggedIn += Buffer_LoggedIn;
				buffer.Connected += Buffer_Connected;
				Initialize(cache);
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex, "");
			}
			finally
			{
				logic.Dispose("");
			}
		}

		/// <summary>
		/// Does no work apart from the timing monitor.
		/// </summary>
		private async Task Buffer_Connected(object arg1, System.EventArgs arg2)
		{
			var logic = new PerfMonitor();
			try
			{

			}
			finally { logic.Dispose(); }
		}
		/// <summary>
		/// Shared by all instances and replaced on every login. The token it hands out is what
		/// SendData2Server and its resend calls watch for cancellation.
		/// </summary>
		static CancellationTokenSource _sendToken = new CancellationTokenSource();
		/// <summary>
		/// The previous loop is cancelled, then a new token is made and a one-second wait runs on
		/// it. If a disconnect or another login cancels the token during that second, the swallowed
		/// OperationCanceledException means no loop starts. The loop is started without being
		/// awaited, so the handler returns at once.
		/// </summary>
		private async Task Buffer_LoggedIn(object sender, LoginResponseEventArgs e)
		{
			var logic = new PerfMonitor();
			try
			{
				_sendToken?.Cancel();
				_sendToken = new CancellationTokenSource();
				var token = _sendToken.Token;
				await Task.Delay(1000, token);
				if (e.Status == EnLoginResult.Success)
				{
					// Runs only for EnLoginResult.Success. It uses the token captured above, so a
					// later swap of _sendToken does not affect this loop's token.
					Task.Run(() => SendData2Server(token, e.Context));
				}
			}
			catch (OperationCanceledException)
			{ }
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex,"");
			}
			finally
			{
				logic.Dispose("");
			}
		}

		/// <summary>
		/// Each round waits for a usable state, pauses 10 s, and resends GPS, customer and product
		/// data. It then pauses 5 s, runs eleven resend tasks together, and sleeps 60 s. None of
		/// these delays take the token, so cancellation is noticed only at the explicit checks, up
		/// to about a minute late. The line counter is logged with any exception to show which step
		/// failed.
		/// </summary>
		private async Task SendData2Server(CancellationToken token, WebContextHolder context)
		{
			var line = 1;
			try
			{
				do
				{
					// An exception inside one round is logged and the loop carries on to the
					// 60-second pause and the next round.
					try
					{
						if (token.IsCancellationRequested || IsDisposed) return;
						line = 2;
						// The wait lasts only while both conditions hold. For example, if login
						// has not succeeded but the static cache is Initialized, the loop goes on
						// at once.
						while (_buffer.LoginState.Status != EnLoginResult.Success && !ClsCache.StaticCache.Initialized)
						{
							line = 3;
							if (token.IsCancellationRequested || IsDisposed) return;
							line = 4;
							await Task.Delay(1000);
						}

						line = 5;
						if (token.IsCancellationRequested || IsDisposed) return;
						line = 6;
						await Task.Delay(10000);
						line = 7;
						if (token.IsCancellationRequested || IsDisposed) return;
						line = 8;
						// The GPS resend is not awaited and runs alongside the rest of the round
						// and possibly into later rounds.
						Task.Run(() => GPSBusiness.ResentNotSents(token));

						line = 9;
						// The later group of eleven tasks starts only after both the customer and
						// the product resends finish.
						await Task.WhenAll(
							Task.Run(() => CusBusiness.ResentNotSents(token)),
							Task.Run(() => ProductBusiness.ResentNotSents(token))
						);
						line = 10;
						if (token.IsCancellationRequested || IsDisposed) return;
						line = 11;
						await Task.Delay(5000);
						line = 12;
						if (token.IsCancellationRequested || IsDisposed) return;
						line = 13;
						// If any of these tasks faults, WhenAll rethrows after all of them finish,
						// and the inner catch logs it. SendDataTicket2Server itself returns errors
						// in its result instead of throwing.
						await Task.WhenAll(
							  Task.Run(() => ReceptionBusiness.ResentNotSents(token)),
							  Task.Run(() => PardakhtBusiness.ResentNotSents(token)),
							  Task.Run(() => OrderBusiness.ResentNotSents(token)),
							  Task.Run(() => VisitBusiness.ResentNotSents(token)),
							  Task.Run(() => SendDataTicket2Server(token, context)),
							  Task.Run(() => AghsatMBusiness.ResentNotSents(token)),
							  Task.Run(() => AghsatShBusiness.ResentNotSents(token)),
							  Task.Run(() => CallingLogBusiness.ResentNotSents(token)),
							  Task.Run(()=> TicketDetBusiness.SendSeen(token: token)),
							  Task.Run(() => FileInfoReTryDownloadBusiness.ReTryDownload(token)),
							  Task.Run(() => ContactUsBusiness.ResentNotSents(token))
						  );

						line = 14;
						if (IsDisposed) return;
					}
					catch (Exception ex)
					{
						WebErrorLog.ErrorLogInstance.StartLog(ex, $"Error in Line {line}");
					}

					line = 15;
					if (token.IsCancellationRequested) return;
					line = 16;

					// The pause does not use the token. After it, the do-while condition decides
					// whether another round runs.
					await Task.Delay(60000);
					line = 17;
				}
				while (!token.IsCancellationRequested);
			}
			catch (Exception ex)
			{
				// Catches anything thrown outside the per-round try, ending the loop after
				// logging.
				WebErrorLog.ErrorLogInstance.StartLog(ex, $"Error in Line {line}");
			}
		}
        /// <summary>
        /// بررسی تیکت هایی که ارتباط آن ها به مشکل برخورده
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        private async Task<ReturnedSaveFuncInfo> SendDataTicket2Server(CancellationToken token, WebContextHolder context)
		{
			// Runs four ticket-related resends in parallel. Cancellation before or after them
			// gives a result marked by AddErrorTokenIsCancelled, and exceptions are stored in the
			// result instead of propagating. The caller discards this result.
			var ret = new ReturnedSaveFuncInfo();			
			var logic = new PerfMonitor();
			try
			{				
				if (token.IsCancellationRequested)
				{
					return ret.AddErrorTokenIsCancelled();
				}
				await Task.WhenAll(
					//برای بررسی آن که تیکت های همون ثبت شده, پارت اشان نیز ثبت شده باشد
					Task.Run(() => TicketPartBusiness.ResentNotSents(token)),
					//برای بررسی آن که تیکت های همون ثبت شده, شماره سریال بسته اشان ثبت شده باشد
					Task.Run(() => TicketDetBusiness.ResentNotSents(token)),
					Task.Run(() => TicketBusiness.ResentNotSents(token)),
					Task.Run(() => DescBusiness.ResentNotSents(token))
				);
				if (token.IsCancellationRequested)
				{
					return ret.AddErrorTokenIsCancelled();
				}

			}
			catch (OperationCanceledException exc)
			{
				// Cancellation is recorded in the result but not written to the error log, unlike
				// other exceptions.
				ret.AddReturnedValue(exc);
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex, "","SendDataTicket2Server");
				ret.AddReturnedValue(ex);
			}
			finally
			{
				logic.Dispose();
			}

			return ret;
		}

		/// <summary>
		/// Cancels the current send loop. Any failure from Cancel is logged, not rethrown, so the
		/// buffer's event raise is not disturbed.
		/// </summary>
		async Task Buffer_Disconnected(object arg1, System.EventArgs arg2)
		{
			var logic = new PerfMonitor("Buffer_Disconnected");
			try
			{
				try
				{
					_sendToken?.Cancel();
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Buffer_Disconnected");
				}
			}
			finally
			{
				logic.Dispose();
			}
		}
		/// <summary>
		/// Nine listed sources get the full repository set, each built only when the cache exposes
		/// the matching interface. Sync, delivery, Desc and the three ticket repositories are built
		/// regardless. wsPanel gets only tickets, user info and file info. wsBaseInformation,
		/// wsPacketParser and wsSanaSystem get nothing. Any other source is logged and gets
		/// nothing.
		/// </summary>
		internal void Initialize(ClsCache cache)
		{
			var logic = new PerfMonitor();
			int line = 0;
			try
			{
				// For example, a cache with Source wsStore whose IGps is null gets every other
				// repository here, while gps stays null.
				if (cache.Source == ENSource.wsISysMobile || cache.Source == ENSource.wsAccounting || cache.Source == ENSource.wsAssetAccounting || cache.Source == ENSource.wsISys || cache.Source == ENSource.wsAccHesabdariWeb || cache.Source == ENSource.wsAccHesabdari || cache.Source == ENSource.wsIsysSaleHub || cache.Source == ENSource.wsStore || cache.Source == ENSource.wsOutStore)
				{
					
					line = 1;
					if (cache.CacheRepository.IHyperLink != null) hyperLink = new WebService.Repository.HyperLinkWebServiceRepository(cache);
					line = 2;
					if (cache.CacheRepository.ITafsil != null) HesabTree = new WebService.Repository.HesabTreeWebServiceRepository(cache);
					line = 300;
					if (cache.CacheRepository.INews != null) news = new WebService.Repository.NewsWebServiceRepository(cache);
					line = 4;
					if (cache.CacheRepository.IContact != null) ContactUs = new WebService.Repository.ContactUsWebServiceRepository(cache);
					line = 5;
					Sync = new WebService.Repository.SyncWebServiceRepository(cache);
					line = 6;
					if (cache.CacheRepository.IDepot != null) depot = new WebService.Repository.DepotWebServiceRepository(cache);
					line = 7;
					if (cache.CacheRepository.IProductGroup != null) productGroups = new WebService.Repository.ProductGroupWebServiceRepository(cache);
					line = 8;
					if (cache.CacheRepository.IProductVahed != null) productVahed = new WebService.Repository.ProductVahedWebServiceRepository(cache);
					line = 9;
					if (cache.CacheRepository.IProduct != null) Products = new WebService.Repository.ProductWebServiceRepository(cache);
					line = 10;
					if (cache.CacheRepository.ICustomerGroup != null) customerGroup = new WebService.Repository.CustomerGroupWebServiceRepository(cache);
					line = 11;
					if (cache.CacheRepository.ICustomerTitle != null) customerTitle = new WebService.Repository.CustomerTitleWebServiceRepository(cache);
					line = 12;
					if (cache.CacheRepository.ICustomer != null) Customers = new WebService.Repository.CustomerWebServiceRepository(cache);
					line = 13;
					if (cache.CacheRepository.IUserInformation != null) UserInfo = new EntityCache.WebService.Repository.UserInfoWebServiceRepository(cache);
					line = 14;
					if (cache.CacheRepository.IFileInfo != null) fileInfo = new EntityCache.WebService.Repository.Files.FileInfoWebServiceRepository(cache);
					line = 15;
					if (cache.CacheRepository.IReception != null) Reception = new EntityCache.WebService.Repository.ReceptionWebServiceRepository(cache);
					line = 16;
					if (cache.CacheRepository.IPardakht != null) Pardakht = new EntityCache.WebService.Repository.PardakhtWebServiceRepository(cache);
					line = 17;
					if (cache.CacheRepository.IOrder != null) Order = new EntityCache.WebService.Repository.OrderWebServiceRepository(cache);
					line = 18;
					if (cache.CacheRepository.IGps != null) gps = new EntityCache.WebService.Repository.GpsWebServiceRepository(cache);
					line = 19;
					delivery = new EntityCache.WebService.Repository.DeliveryWebServiceRepository(cache);
					line = 20;
					if (cache.CacheRepository.IVisit != null) visit = new EntityCache.WebService.Repository.VisitWebServiceRepository(cache);
					line = 21;
					if (cache.CacheRepository.IExecuteQuery != null) ExecuteQuery = new EntityCache.WebService.Repository.ExecuteQueryWebServiceRepository(cache);
					line = 22;
					if (cache.CacheRepository.AghsatShRepository != null) AghsatShakhsi = new AghsatShakhsiWebServiceRepository(cache);
					line = 23;
					if (cache.CacheRepository.ICallingLog != null) CallingLog = new CallingLogWebServiceRepository(cache);
					line = 24;
					if (cache.CacheRepository.AghsatMRepository != null) AghsatAshkhas = new AghsatAshkhasWebServiceRepository(cache);
					line = 25;
					if (cache.CacheRepository.IViewCheckMRepository != null) ViewCheckM = new ViewCheckMWebServiceRepository(cache);

					line = 26;
					if (cache.CacheRepository.IViewCheckShRepository != null) ViewCheckSh = new ViewCheckShWebServiceRepository(cache);
					line = 27;
					if (cache.CacheRepository.ITafsilLevel != null) TafsilLevel = new TafsilLevelWebServiceRepository(cache);
					line = 28;
					if (cache.CacheRepository.LastPriceRepository != null) LastPrice = new LastPriceWebServiceRepository(cache);
					line = 2400;
					// Built without an interface check, like Sync and delivery.
					Desc = new DescWebServiceRepository(cache);
					line = 29;
					InitTickets(cache);
				}
				else if (cache.Source == ENSource.wsBaseInformation)//BaseInformation origin start
				{
					line = 30;
				}//BaseInformation origin end
				else if (cache.Source == ENSource.wsPacketParser)
				{
					line = 31;
				}
				else if (cache.Source == ENSource.wsSanaSystem)
				{
					line = 300;
				}
				else if (cache.Source == ENSource.wsPanel)
				{
					// Tickets are built first, then user info and file info under the same
					// null-interface checks as the full set.
					line = 32;
					InitTickets(cache);
					if (cache.CacheRepository.IUserInformation != null) UserInfo = new EntityCache.WebService.Repository.UserInfoWebServiceRepository(cache);
					line = 33;
					if (cache.CacheRepository.IFileInfo != null) fileInfo = new EntityCache.WebService.Repository.Files.FileInfoWebServiceRepository(cache);
					line = 34;
				}
				else
				{
					// Any Source not listed leaves every repository null. The message only goes to
					// the error log.
					WebErrorLog.ErrorLogInstance.StartLog($"برای این نوع تعریفی انجام نشده//source:{cache.Source}//initialization returned!");
				}

				line = 35;


			}
			catch (Exception ex)
			{
				// Logs the progress counter and whether cache was null. A null cache throws on the
				// first Source read while line is still 0.
				WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}//cache is null:{cache == null}");
				WebErrorLog.ErrorLogInstance.StartLog(ex, "");
			}
			finally
			{
				logic.Dispose();
			}
		}
		/// <summary>
		/// Creates the three ticket repositories with no interface check, replacing any already
		/// assigned.
		/// </summary>
		private void InitTickets(ClsCache cache)
		{
			Ticket = new TicketWebServiceRepository(cache);
			TicketDet = new TicketDetWebServiceRepository(cache);
			TicketPart = new TicketPartWebServiceRepository(cache);
		}
	}
}
