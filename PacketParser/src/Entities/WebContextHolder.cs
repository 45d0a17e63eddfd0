/*
 * Caches holders by a guid string in a static dictionary, so callers that share a guid get the
 * same instance. Each holder carries a set of per-entity objects, each created eagerly.
 * GetWebContextHolder looks up or creates and caches a holder. Dispose marks the holder disposed,
 * drops its own cache entry and disposes every entity object it holds. A holder made with the
 * public constructor has a null Guid, so it is never cached and Dispose leaves the dictionary
 * alone.
 */
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PacketParser.Entities
{

	public class WebContextHolder : INpDisposable, IDisposable
	{
		/// <summary>
		/// Static and process-wide, so a cached context stays until removed; Dispose removes the
		/// entry that holds the disposed instance.
		/// </summary>
		private static ConcurrentDictionary<string, WebContextHolder>
			_contexts = new ConcurrentDictionary<string, WebContextHolder>();
		/// <summary>
		/// WebCus and LoginExtention have private setters and can only be replaced inside the
		/// class; the others can be swapped by callers, and Dispose disposes whatever instance each
		/// property holds at that time.
		/// </summary>
		public WebCus WebCus { get; private set; } = new WebCus();
		public WebCusTitle WebCusTitle { get; set; } = new WebCusTitle();
		public LoginExtention LoginExtention { get; private set; } = new LoginExtention();
        public EventArgs.DateTimeManager DateTimeManager { get; set; } = new EventArgs.DateTimeManager();
        public WebAghsatAshkhas WebAghsatAshkhas { get; set; } = new WebAghsatAshkhas();
		public WebAghsatShakhsi WebAghsatShakhsi { get; set; } = new WebAghsatShakhsi();
		public WebApplicationSetting WebApplicationSetting { get; set; } = new WebApplicationSetting();
		public WebCallingLog WebCallingLog { get; set; } = new WebCallingLog();
		public WebContactUs WebContactUs { get; set; } = new WebContactUs();
		public WebCusGroup WebCusGroup { get; set; } = new WebCusGroup();
		public WebDelivery WebDelivery { get; set; } = new WebDelivery();
		public WebDepot WebDepot { get; set; } = new WebDepot();
		public WebDesc WebDesc { get; set; } = new WebDesc();
		public WebReception WebReception { get; set; } = new WebReception();
		public WebPardakht WebPardakht { get; set; } = new WebPardakht();
		public WebOrder WebOrder { get; set; } = new WebOrder();
		public WebProduct WebProduct { get; set; } = new WebProduct();
		public WebPrdGroup WebPrdGroup { get; set; } = new WebPrdGroup();
		public WebErrorLogSum WebErrorLogSum { get; set; } = new WebErrorLogSum();
		public WebFileInfo WebFileInfo { get; set; } = new WebFileInfo();
		public WebHesabTree WebHesabTree { get; set; } = new WebHesabTree();
		public WebGPS WebGPS { get; set; } = new WebGPS();
		public WebPrdVahed WebPrdVahed { get; set; } = new WebPrdVahed();
		public WebNews WebNews { get; set; } = new WebNews();
		public WebUserAcc WebUserAcc { get; set; } = new WebUserAcc();
		public WebHyperLink WebHyperLink { get; set; } = new WebHyperLink();
		public WebTelegramMessage WebTelegramMessage { get; set; } = new WebTelegramMessage();
		public Packet Packet { get; set; } = new Packet();
		public WebExecuteQuery WebExecuteQuery { get; set; } = new WebExecuteQuery();
		public WebTicketPart WebTicketPart { get; set; } = new WebTicketPart();
		public WebTicketDet WebTicketDet { get; set; } = new WebTicketDet();
		public WebTicket WebTicket { get; set; } = new WebTicket();
		public WebVisit WebVisit { get; set; } = new WebVisit();
		public WebViewCheckM WebViewCheckM { get; set; } = new WebViewCheckM();
		public WebViewCheckSh WebViewCheckSh { get; set; } = new WebViewCheckSh();
		public WebTafsilLevel WebTafsilLevel { get; set; } = new WebTafsilLevel();
		public CRM.WebModem WebModem { get; set; } = new CRM.WebModem();
		public WebCustomerAddress WebCustomerAddress { get; set; } = new WebCustomerAddress();
		public WebLastPrice WebLastPrice { get; set; } = new WebLastPrice();

		public WebContextHolder()
		{
		}

		/// <summary>
		/// Only GetWebContextHolder uses this constructor, which ties the holder to its cache key.
		/// </summary>
		private WebContextHolder(string guid)
		{
			Guid = guid;
		}

		/// <summary>
		/// A null or empty guid gets a fresh one, so such a call creates and caches a new holder.
		/// Otherwise a cached non-null holder is returned as is. A disposed holder has already
		/// removed itself, so the same guid then yields a new one. If an exception occurs, it is
		/// logged and the method may return null.
		/// </summary>
		public static WebContextHolder GetWebContextHolder(string guid = null)
		{
			WebContextHolder value = null;
			try
			{
				if (string.IsNullOrEmpty(guid))
				{
					guid = System.Guid.NewGuid().ToString();
				}
				if (_contexts.TryGetValue(guid, out value) && value != null)
				{
					return value;
				}

				value = new WebContextHolder(guid);
				_contexts.TryAdd(guid, value);
			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exp);
			}
			return value;
		}

		/// <summary>
		/// Set only by the private constructor; it is the cache key that Dispose uses.
		/// </summary>
		public string Guid { get; private set; }

		#region INpDisposable

		[System.Xml.Serialization.XmlIgnore]
		[JsonIgnore]
		public virtual bool IsDisposed { get; protected set; }

		#endregion

		public void Dispose()
		{
			try
			{
				//In dispose all objects which need dispose
				if (IsDisposed == true)
				{
					return;
				}
				// The flag is set before any disposal work, so a repeated or nested call returns
				// at once.
				IsDisposed = true;
				// The KeyValuePair form of Remove deletes the entry only if the key still maps to
				// a value equal to this instance, so a different holder cached under the same guid
				// stays.
				if (Guid != null)
				{
					((ICollection<KeyValuePair<string, WebContextHolder>>)_contexts).Remove(
						new KeyValuePair<string, WebContextHolder>(Guid, this));
				}
				// Disposal runs in the listed order; an exception from any one is logged by the
				// catch below, and the objects after it are not disposed.
				WebCus?.Dispose();
				WebCusTitle?.Dispose();
				LoginExtention?.Dispose();
				DateTimeManager?.Dispose();
				WebAghsatAshkhas?.Dispose();
				WebAghsatShakhsi?.Dispose();
				WebApplicationSetting?.Dispose();
				WebCallingLog?.Dispose();
				WebContactUs?.Dispose();
				WebCusGroup?.Dispose();
				WebDelivery?.Dispose();
				WebDepot?.Dispose();
				WebDesc?.Dispose();
				WebReception?.Dispose();
				WebPardakht?.Dispose();
				WebOrder?.Dispose();
				WebProduct?.Dispose();
				WebPrdGroup?.Dispose();
				WebErrorLogSum?.Dispose();
				WebFileInfo?.Dispose();
				WebHesabTree?.Dispose();
				WebGPS?.Dispose();
				WebPrdVahed?.Dispose();
				WebNews?.Dispose();
				WebUserAcc?.Dispose();
				WebHyperLink?.Dispose();
				WebTelegramMessage?.Dispose();
				Packet?.Dispose();
				WebExecuteQuery?.Dispose();
				WebTicketPart?.Dispose();
				WebTicketDet?.Dispose();
				WebTicket?.Dispose();
				WebVisit?.Dispose();
				WebViewCheckM?.Dispose();
				WebLastPrice?.Dispose();
				WebViewCheckSh?.Dispose();
				WebTafsilLevel?.Dispose();
				WebModem?.Dispose();
				WebCustomerAddress?.Dispose();
			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exp);
			}
		}
	}
}
