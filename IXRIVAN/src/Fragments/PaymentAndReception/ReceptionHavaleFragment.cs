/*
 * Lets the user enter one bank transfer line (bank, amount, number, description) and hands it to
 * listeners through the Save event: as a ReceptionHavaleBusiness when the isReception argument is
 * true, otherwise as a PardakhtBankBusiness. OnCreate loads the bank list, and OnCreateView then
 * inflates the layout, wires the widgets and preselects a bank from the current user's bank Guids.
 * Spinner selection keeps _BankGuid and bankToPos in step. When the chosen bank has a BankToPos
 * entry, a button passes the amount to the host activity's SendPayRequest; the reply comes back
 * through OnDataProccesed and is copied into the next new reception record. Edit loads an existing
 * item so that the next save updates it instead of adding one.
 */
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Classes.PosToPc;
using IXRIVAN.Interfaces;
using PacketParser;
using PacketParser.Entities;
using PacketParser.PosToPc;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Action = System.Action;

namespace IXRIVAN.Fragments.PaymentAndReception
{
	internal class ReceptionHavaleFragment : Fragment
	{
		#region Fields

		/// <summary>
		/// Guid of the bank the record will be saved against. Empty means no bank, and
		/// CheckValidation then blocks the save.
		/// </summary>
		private Guid _BankGuid = Guid.Empty;
		private Button _btn_Havale_save;
		private Button _btn_Havale_escape;
		private Button _btn_SendToPos;
		private EditText _reception_Havale_description_val;
		private TextView _reception_Havale_horofi_lbl;
		private EditText _reception_Havale_price_val;
		private EditText _reception_havale_number_val;
		private Spinner bank;
		private List<TafsilBusiness> banks;
		/// <summary>
		/// True after Edit, until the next successful save. It makes SaveReception and SavePayment
		/// update rec or pay in place instead of creating a new object.
		/// </summary>
		private bool isEditing;
		private bool isReception;
		/// <summary>
		/// Passed through HavaleEventArgs so the listener knows which row to replace. It is -1
		/// whenever no edit is pending.
		/// </summary>
		private int adapterPositionToEdit;
		private ReceptionHavaleBusiness rec;
		private PardakhtBankBusiness pay;
		/// <summary>
		/// Last reply from the host activity. Only SaveReception reads it, and only for a new
		/// record.
		/// </summary>
		private PosToPcResponseData posToPcResponse;
		/// <summary>
		/// Set from the selected bank in Bank_ItemSelected. When it is null, the send button is
		/// hidden.
		/// </summary>
		private BankToPos bankToPos;

		#endregion

		/// <summary>
		/// Handler for the host activity's OnDataProccesed. It keeps the reply until the next new
		/// reception save consumes it and sets it back to null.
		/// </summary>
		private void IpayActivity_OnDataProccesed(object arg1, PosToPcResponseData arg2)
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{
				posToPcResponse = new PosToPcResponseData();
				posToPcResponse = arg2;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}
		}

		private void _btn_SendToPos_Click(object sender, EventArgs e)
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{
				// Does nothing when the host activity does not implement IPayActivity. The price
				// text is sent as typed, not as the parsed Price.
				if (Activity is IPayActivity payActivity)
				{
					payActivity.SendPayRequest(bankToPos, 100, _reception_Havale_price_val.Text);
				}
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}
		}

		public delegate void SaveEventHandler(object sender, HavaleEventArgs e);

		public event SaveEventHandler Save;

		#region Constructor

		public ReceptionHavaleFragment()
		{
		}

		#endregion

		#region methods

		/// <summary>
		/// Runs after OnCreate, so banks is already loaded for the spinner adapter built in
		/// FindObjectsAndHandleEvents. If anything here throws, the exception is logged and null is
		/// returned instead of a view.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{
				var view = inflater.Inflate(Resource.Layout.fragment_reception_havale, container, false);
				FindObjectsAndHandleEvents(view);
				try
				{
					var user = UserAccBusiness.CurrentUser;
					// The four user bank slots are checked in order and each non-empty one
					// overwrites the previous choice, so the highest numbered slot wins. Example:
					// with BankGuid1 and BankGuid3 set and BankGuid2 and BankGuid4 empty, both the
					// spinner and _BankGuid end on BankGuid3.
					if (user.BankGuid1 != Guid.Empty)

					{
						try
						{
							// First throws when no bank in the list has this Guid. The catch then
							// falls back to the first bank's Guid, or to Guid.Empty when the list
							// is empty.
							bank.SetSelection(banks.IndexOf(banks.First((x) => x.Guid == user.BankGuid1)));
							_BankGuid = user.BankGuid1;
						}
						catch
						{
							if (banks.Count > 0)
							{
								_BankGuid = banks[0].Guid;
							}
							else
								_BankGuid = Guid.Empty;
						}
					}
					if (user.BankGuid2 != Guid.Empty)
					{
						try
						{
							bank.SetSelection(banks.IndexOf(banks.First((x) => x.Guid == user.BankGuid2)));
							_BankGuid = user.BankGuid2;
						}
						catch
						{
							if (banks.Count > 0)
							{
								_BankGuid = banks[0].Guid;
							}
							else
								_BankGuid = Guid.Empty;
						}
					}
					if (user.BankGuid3 != Guid.Empty)
					{
						try
						{
							bank.SetSelection(banks.IndexOf(banks.First((x) => x.Guid == user.BankGuid3)));
							_BankGuid = user.BankGuid3;
						}
						catch
						{
							if (banks.Count > 0)
							{
								_BankGuid = banks[0].Guid;
							}
							else
								_BankGuid = Guid.Empty;
						}
					}
					if (user.BankGuid4 != Guid.Empty)
					{
						try
						{
							bank.SetSelection(banks.IndexOf(banks.First((x) => x.Guid == user.BankGuid4)));
							_BankGuid = user.BankGuid4;
						}
						catch
						{
							if (banks.Count > 0)
							{
								_BankGuid = banks[0].Guid;
							}
							else
								_BankGuid = Guid.Empty;
						}
					}
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
				}

				return view;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				return null;
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// Reads the arguments put in by NewInstance, with both flags defaulting to false when none
		/// were given. It also loads the bank list that OnCreateView and Bank_ItemSelected index
		/// into. _lineNumber records the last step reached so that the log entry shows where a
		/// failure happened.
		/// </summary>
		public override void OnCreate(Bundle savedInstanceState)
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			var _lineNumber = 0;
			try
			{
				base.OnCreate(savedInstanceState);

				isEditing = Arguments?.GetBoolean("isEditing", false) ?? false;
				_lineNumber = 1;
				isReception = Arguments?.GetBoolean("isReception", false) ?? false;
				_lineNumber = 2;
				adapterPositionToEdit = -1;

				banks = TafsilBusiness.GetAll(HesabType.Bank);
				_lineNumber = 3;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{_lineNumber}");
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// Factory that stores the mode in the fragment's arguments, where OnCreate reads it back.
		/// A fragment created here always starts in add mode.
		/// </summary>
		public static ReceptionHavaleFragment NewInstance(bool isReception)
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{

				var fragment = new ReceptionHavaleFragment();
				var args = new Bundle();
				args.PutBoolean("isEditing", false);
				args.PutBoolean("isReception", isReception);
				fragment.Arguments = args;
				return fragment;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				return null;
			}
			finally
			{
				performance.Dispose();
			}

		}

		/// <summary>
		/// Called on every OnCreateView, so the activity handler below is removed before it is
		/// added. That keeps a single subscription when the view is recreated.
		/// </summary>
		private void FindObjectsAndHandleEvents(View view)
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{
				_btn_Havale_save = view.FindViewById<Button>(Resource.Id.btn_Havale_save);
				_btn_Havale_escape = view.FindViewById<Button>(Resource.Id.btn_Havale_escape);
				_btn_SendToPos = view.FindViewById<Button>(Resource.Id.btn_SendToPos);
				_reception_Havale_description_val = view.FindViewById<EditText>(Resource.Id.IETxt_Reception_Havale_description_val);
				_reception_Havale_horofi_lbl = view.FindViewById<TextView>(Resource.Id.IETxt_lbl_reception_Tafsili_horofi);
				_reception_Havale_price_val = view.FindViewById<EditText>(Resource.Id.txt_Havale_Darshenase2);
				_reception_havale_number_val = view.FindViewById<EditText>(Resource.Id.txt_havele_number);
				bank = view.FindViewById<Spinner>(Resource.Id.spinner_Reception_Havale);

				// The amount label follows every keystroke in the price field.
				_reception_Havale_price_val.TextChanged += (sender, e) => RefreshSum();
				_btn_Havale_save.Click += Save_clicked;
				_btn_Havale_escape.Click += (sender, e) => ClearForm();
				_btn_SendToPos.Click += _btn_SendToPos_Click;
				// The adapter lists bank names in the same order as banks, so a spinner position
				// is also an index into banks. Bank_ItemSelected relies on this.
				var adapter = new ArrayAdapter<string>(this.Activity, Resource.Layout.spinner_item_exchange, banks.Select((x) => x.Name).ToList());
				adapter.SetDropDownViewResource(Resource.Layout.spinner_dropdownitem);
				bank.Adapter = adapter;
				bank.ItemSelected += Bank_ItemSelected;
				// Puts the spinner back on the bank of an item that was loaded before the view
				// existed. First throws if that bank is not in the list, and the outer catch then
				// logs the exception.
				if (rec != null && rec.TafsilGuid != Guid.Empty)
				{
					bank.SetSelection(banks.IndexOf(banks.First((x) => x.Guid == rec.TafsilGuid)));
				}
				if (pay != null && pay.TafsilGuid != Guid.Empty)
				{
					bank.SetSelection(banks.IndexOf(banks.First((x) => x.Guid == pay.TafsilGuid)));
				}
				if (Activity is IPayActivity IpayActivity)
				{
					IpayActivity.OnDataProccesed -= IpayActivity_OnDataProccesed;
					IpayActivity.OnDataProccesed += IpayActivity_OnDataProccesed;

				}
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// Keeps _BankGuid and bankToPos in step with the spinner. It also runs after SetSelection
		/// calls, which is how the preselection in OnCreateView reaches bankToPos.
		/// </summary>
		private void Bank_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, "D:\\Projects\\hesabyar\\Hesabyar\\Fragments\\PaymentAndReception\\ReceptionHavaleFragment.cs");
			try
			{
				_BankGuid = banks[bank.SelectedItemPosition].Guid;
				bankToPos = BankToPos.Get(_BankGuid);
				if (bankToPos != null)
				{
					_btn_SendToPos.Visibility = ViewStates.Visible;


				}
				else
				{
					_btn_SendToPos.Visibility = ViewStates.Gone;
				}
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// Copies the loaded item into the widgets through the Price, Description and Number
		/// setters and sets _BankGuid. When both rec and pay are set, rec is used.
		/// </summary>
		private void Fill()
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, "D:\\Projects\\hesabyar\\Hesabyar\\Fragments\\PaymentAndReception\\ReceptionHavaleFragment.cs");
			try
			{
				if (rec is null && pay is null)
				{
					return;
				}
				if (rec != null)
				{
					#region Rec
					Description = rec.Description;
					Price = rec.Price;
					Number = rec.Number;
					_BankGuid = rec.TafsilGuid;
					#endregion
				}
				else
				{
					#region Pay
					Description = pay.Description;
					Price = pay.Price;
					Number = pay.Number;
					_BankGuid = pay.TafsilGuid;
					#endregion
				}
				var bank = TafsilBusiness.Get(_BankGuid);
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// Parses the price field, with zero as the fallback. The setter shows an empty field for
		/// zero or negative values and then refreshes the amount label.
		/// </summary>
		public decimal Price
		{
			get
			{
				try
				{
					return Utilities.ParseToDecimal(_reception_Havale_price_val?.Text, decimal.Zero);
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					return decimal.Zero;
				}
			}
			set
			{
				try
				{
					if (value <= decimal.Zero)
					{
						_reception_Havale_price_val.SetText("", TextView.BufferType.Normal);
					}
					else
					{
						_reception_Havale_price_val.SetText(value.ToString(), TextView.BufferType.Normal);
					}

					RefreshSum();
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
				}
			}
		}

		/// <summary>
		/// Always reads as the current time, so both add and edit stamp the record with the moment
		/// of saving.
		/// </summary>
		public DateTime DateM
		{
			get
			{
				try
				{
					return DateTime.Now;
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					return DateTime.MinValue;
				}
			}
			set
			{
				return;
			}
		}

		public string Description
		{
			get
			{
				try
				{
					// Returns an empty string when the field is missing or FixString yields null.
					return Text.FixString(_reception_Havale_description_val?.Text) ?? "";
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					return "";
				}
			}
			set
			{
				try
				{
					_reception_Havale_description_val.SetText(value.ToString(), TextView.BufferType.Normal);
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
				}
			}
		}

		public string Number
		{
			get
			{
				try
				{
					return Text.FixString(_reception_havale_number_val?.Text) ?? "";
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
					return "";
				}
			}
			set
			{
				try
				{
					_reception_havale_number_val.SetText(value.ToString(), TextView.BufferType.Normal);
				}
				catch (Exception ex)
				{
					WebErrorLog.ErrorLogInstance.StartLog(ex);
				}
			}
		}

		/// <summary>
		/// Formats Price with group separators and no decimals, followed by the currency suffix.
		/// Example: field text 1500000 shows as 1,500,000 with separators that depend on the
		/// current culture.
		/// </summary>
		private void RefreshSum()
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, "D:\\Projects\\hesabyar\\Hesabyar\\Fragments\\PaymentAndReception\\ReceptionHavaleFragment.cs");
			try
			{
				_reception_Havale_horofi_lbl.Text = this.Price.ToString("N0") + " ریال";
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// The save methods read the widgets, so ClearForm must come after them. Edit state is
		/// reset and the caption goes back to the add label; the caption change is posted to the
		/// button's message queue.
		/// </summary>
		private void Save_clicked(object sender, EventArgs e)
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{

				if (CheckValidation())
				{
					// The isReception flag from the arguments decides which entity type is built
					// and raised.
					if (isReception)
						SaveReception();
					else
						SavePayment();
					ClearForm();
					isEditing = false;
					adapterPositionToEdit = -1;
					_btn_Havale_save.Post(() =>
					{
						_btn_Havale_save.Text = "اضافه کردن";
					});
				}
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}

		}

		private void SaveReception()
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{
				if (!isEditing)
				{
					#region Add
					// Only a new reception carries the terminal, masked card, reference and
					// retrieval numbers from the last device reply. Each of them is null when no
					// reply has arrived.
					rec = new ReceptionHavaleBusiness() { Date = DateM, TafsilGuid = _BankGuid, Description = this.Description, Price = this.Price, Number = Number, Type = ENHavaleType.Unknown, TerminalId = posToPcResponse?.TerminalID , PAN = posToPcResponse?.MaskedCardNumber, STAN = posToPcResponse?.RefrenceId, RRN = posToPcResponse?.RetrievalReferencedNumber };
					// Clearing the reply keeps it from being attached to the next new record too.
					posToPcResponse = null;
					#endregion
				}
				else
				{
					#region Edit
					// Edit path: updates the fields of the item handed to Edit. The device reply
					// fields are left unchanged.
					rec.Date = DateM;
					rec.TafsilGuid = _BankGuid;
					rec.Description = this.Description;
					rec.Price = this.Price;
					rec.Number = Number;
					rec.Type = ENHavaleType.Unknown;
					#endregion
				}
				OnSave(new HavaleEventArgs(rec, isEditing, adapterPositionToEdit));
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}
		}

		private void SavePayment()
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{
				if (!isEditing)
				{
					#region Add
					// Payments never take the device reply fields.
					pay = new PardakhtBankBusiness() { DateM = DateM, TafsilGuid = _BankGuid, Description = this.Description, Price = this.Price, Number = Number };
					#endregion
				}
				else
				{
					#region Edit
					pay.DateM = DateM;
					pay.TafsilGuid = _BankGuid;
					pay.Description = this.Description;
					pay.Price = this.Price;
					pay.Number = Number;
					#endregion
				}
				OnSave(new HavaleEventArgs(pay, isEditing, adapterPositionToEdit));

			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// Raises Save with the built record. An exception thrown by a listener is logged here, so
		/// Save_clicked still clears the form.
		/// </summary>
		private void OnSave(HavaleEventArgs checkEventArgs)
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{
				Save?.Invoke(this, checkEventArgs);
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// Returns false and shows a message with focus on the offending widget when no bank is
		/// chosen or the price is zero or negative, for example when the price field is empty or
		/// fails to parse. An exception also returns false, so nothing is saved.
		/// </summary>
		private bool CheckValidation()
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{
				if (_BankGuid == Guid.Empty)
				{
					Toast.MakeText(this.Activity, "کد بانک مشخص نشده است", ToastLength.Long).Show();
					bank.RequestFocus();
					return false;
				}
				if (this.Price == decimal.Zero || this.Price < 0)
				{
					Toast.MakeText(this.Activity, "مبلغ مشخص نشده", ToastLength.Long).Show();
					_reception_Havale_price_val.RequestFocus();
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
				return false;
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// Empties the input fields and sets the amount label to zero. It does not change the
		/// spinner selection or the edit state.
		/// </summary>
		private void ClearForm()
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{
				_reception_Havale_price_val.Text = "";
				_reception_Havale_description_val.Text = "";
				_reception_Havale_horofi_lbl.Text = "0 ریال";
				_reception_havale_number_val.Text = "";
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// Loads a reception for editing. Fill must run before the next save so that the widgets
		/// hold the item's values, and the adapter position is kept for the Save event.
		/// </summary>
		public void Edit(ReceptionHavaleBusiness item, int adapterPosition)
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			int _lineNumber = 0;
			try
			{
				_lineNumber = 1;
				var persianCalendar = new PersianCalendar();
				_lineNumber = 2;
				rec = item;
				_lineNumber = 3;
				Fill();
				_lineNumber = 4;
				isEditing = true;
				_lineNumber = 5;
				adapterPositionToEdit = adapterPosition;
				_lineNumber = 6;
				_btn_Havale_save.Post(() =>
				{
					_btn_Havale_save.Text = "ویرایش";
				});

			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex, $"ReceptionHavaleBusiness item, int adapterPosition//Line:{_lineNumber}");
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// Payment counterpart of the Edit above. Fill reads rec first, so a reception left in rec
		/// from an earlier Edit takes precedence over this item.
		/// </summary>
		public void Edit(PardakhtBankBusiness item, int adapterPosition)
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			int _lineNumber = 0;
			try
			{
				var persianCalendar = new PersianCalendar();
				_lineNumber = 1;
				pay = item;
				_lineNumber = 2;
				Fill();
				_lineNumber = 3;
				isEditing = true;
				_lineNumber = 4;
				adapterPositionToEdit = adapterPosition;
				_lineNumber = 5;
				_btn_Havale_save.Post(() =>
				{
					_btn_Havale_save.Text = "ویرایش";
				});
				_lineNumber = 6;
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex, $"PardakhtBankBusiness item, int adapterPosition//Line{_lineNumber}");
			}
			finally
			{
				performance.Dispose();
			}

		}

		/// <summary>
		/// Drops the Save listeners and the cached data, and unsubscribes from the host activity so
		/// it no longer calls into this fragment.
		/// </summary>
		public override void OnDestroy()
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{
				Save = null;
				rec = null;
				banks = null;
				if (Activity is IPayActivity IpayActivity)
				{
					IpayActivity.OnDataProccesed -= IpayActivity_OnDataProccesed;
				}

				base.OnDestroy();

			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				performance.Dispose();
			}
		}

		/// <summary>
		/// Detaches the save and spinner handlers when the view goes away. Failures are ignored,
		/// and base.OnDestroyView runs outside the try so it is still reached.
		/// </summary>
		public override void OnDestroyView()
		{
			PerfMonitor performance = new PerfMonitor(MethodBase.GetCurrentMethod().Name, @"D:\Projects\hesabyar\Hesabyar\Fragments\PaymentAndReception\ReceptionHavaleFragment.cs");
			try
			{
				_btn_Havale_save.Click -= Save_clicked;
				bank.ItemSelected -= Bank_ItemSelected;
			}
			catch (Exception)
			{
			}
			finally
			{
				performance.Dispose();
			}

			base.OnDestroyView();
		}

		#endregion
	}
}
