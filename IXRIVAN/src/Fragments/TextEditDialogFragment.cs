/*
 * Shows a dialog for editing one text property of a customer record and saving it. NewInstance
 * stores the column, the multiline flag, the input type and the customer Guid in the fragment
 * arguments. OnCreate reads them back and loads the full customer, then OnCreateView builds the
 * views and fills the field with the current value. On confirm, the text is compared with that
 * value; when it differs, UpdateCustomer writes it to the customer, saves it and asks the hosting
 * activity to reload. Every method logs its exceptions through ErrorLogInstance.StartLog and,
 * where a result is required, returns null.
 */
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using System;
using Android.Text;
using IXRIVAN.Activities;
using IXRIVAN.ViewAux;
using IXRIVAN.Interfaces;
using System.Threading.Tasks;
using IXRIVAN.Enum;
using Android.Widget;
using EntityCache.Business;

namespace IXRIVAN.Fragments
{
	class TextEditDialogFragment : AndroidX.Fragment.App.DialogFragment
	{
		/// <summary>
		/// Read from the "multiline" argument; Populate passes its negation to SetSingleLine, so
		/// false gives a one-line field.
		/// </summary>
		bool multiline;
		/// <summary>
		/// Chooses which customer property Populate reads, BuildLabel describes and UpdateCustomer
		/// writes; restored from the int stored under "editColumn".
		/// </summary>
		CustomerEditColumn col;
		PersianTextView label;
		PersianEditText edit;
		PersianTextView ok;
		PersianTextView cancel;
		/// <summary>
		/// Loaded in OnCreate from the Guid argument; stays null if that Guid is empty or the load
		/// throws, and later use then fails into the catch blocks.
		/// </summary>
		EntityCache.Business.CusBusiness customer;
		RelativeLayout progressContainer;
		/// <summary>
		/// Cast from the "textEditType" int; if OnCreate throws before reaching it, it keeps the
		/// enum's default value.
		/// </summary>
		TextEditType editType;
		/// <summary>
		/// Text shown when the dialog opened; Ok_Click compares against it to skip saving unchanged
		/// input. Columns missing from Populate's switch leave it null.
		/// </summary>
		string oldValue;

		/// <summary>
		/// Android calls OnCreate before this, so customer and col are already set here. Returning
		/// null on failure leaves the dialog without content.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				// Inflated without attaching to container, because the dialog attaches the
				// returned view itself.
				View view = inflater.Inflate(Resource.Layout.edittext_dialog, container, false);
				// Initialize must come before Populate, which uses every view it finds.
				Initialize(view);
				Populate();

				return view;
			}
			catch (System.Exception e)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
				return null;
			}
		}

		/// <summary>
		/// Caches the dialog's views in fields; if a lookup throws, the remaining fields stay null.
		/// </summary>
		void Initialize(View view)
		{
			using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				label = view.FindViewById<PersianTextView>(Resource.Id.label);
				edit = view.FindViewById<PersianEditText>(Resource.Id.edit);
				ok = view.FindViewById<PersianTextView>(Resource.Id.ok);
				cancel = view.FindViewById<PersianTextView>(Resource.Id.cancel);
				progressContainer = view.FindViewById<RelativeLayout>(Resource.Id.progressContainer);
			}
			catch (System.Exception e)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}

		void Populate()
		{
			using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				// BuildLabel returns null when it fails, so the label can end up empty.
				label.Text = BuildLabel();
				edit.SetSingleLine(!multiline);
				edit.SelectAll();
				ok.Text = ("ویرایش");
				cancel.Text = ("لغو");
				ok.Click += Ok_Click;
				cancel.Click += Cancel_Click;
				// Copies the chosen property into both the field and oldValue. Example: for Email
				// the field shows customer.RSTR9 and oldValue holds the same string. Columns such
				// as Mobile1 are not handled here, so the field stays empty.
				switch (col)
				{
					case IXRIVAN.Activities.CustomerEditColumn.Address1:
						oldValue = edit.Text = customer.Address1;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Address2:
						oldValue = edit.Text = customer.Address2;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.PostalCode:
						oldValue = edit.Text = customer.Zip;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Email:
						oldValue = edit.Text = customer.RSTR9;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Description:
						oldValue = edit.Text = customer.Description;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Account1:
						oldValue = edit.Text = customer.RSTR2;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Account2:
						oldValue = edit.Text = customer.RSTR3;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Card1:
						oldValue = edit.Text = customer.RSTR4;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Card2:
						oldValue = edit.Text = customer.RSTR5;
						break;
				}

				// The input type change is queued with Post to run on the view's thread after this
				// method has returned.
				if (editType == TextEditType.Numerical)
					edit.Post(() =>
					{
						edit.InputType = Android.Text.InputTypes.ClassNumber;
					});

				// Kept invisible until UpdateCustomer shows it during a save.
				progressContainer.Visibility = ViewStates.Invisible;
			}
			catch (System.Exception e)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}

		/// <summary>
		/// Closes the dialog without touching the customer.
		/// </summary>
		void Cancel_Click(object sender, EventArgs e)
		{
			using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				Dismiss();
			}
			catch (System.Exception ex)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
		}

		/// <summary>
		/// Must be async void to serve as a click handler, so all its exceptions are caught here.
		/// Example: oldValue "A" and edited text that FixString also turns into "A" means no save,
		/// only Dismiss. Dismiss runs only after the save has been awaited.
		/// </summary>
		async void Ok_Click(object sender, EventArgs e)
		{
			using var monitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				if (oldValue != (PacketParser.Text.FixString(edit.Text)))
					await UpdateCustomer(col, PacketParser.Text.FixString(edit.Text), oldValue);

				Dismiss();
			}
			catch (System.Exception ex)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
		}

		/// <summary>
		/// The keys read here must match those written by NewInstance.
		/// </summary>
		public override void OnCreate(Bundle savedInstanceState)
		{
			using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				base.OnCreate(savedInstanceState);
				multiline = Arguments.GetBoolean("multiline");
				col = (IXRIVAN.Activities.CustomerEditColumn)Arguments.GetInt("editColumn");
				// A missing "customer" key falls back to the empty Guid's text and fails the check
				// below. A malformed string makes Guid.Parse throw a FormatException. Both are
				// logged, and customer stays null.
				var customerGuid = Guid.Parse(Arguments.GetString("customer", Guid.Empty.ToString()));
				if (customerGuid == Guid.Empty)
					throw new ArgumentException("دوست عزیز کاستومر اشتباه پاس داده شده");

				// Only the Guid is passed in the arguments, so the full record is loaded again
				// here. This also happens when the system recreates the fragment from its saved
				// arguments.
				customer = CusBusiness.Get(customerGuid);
				editType = (TextEditType)Arguments.GetInt("textEditType");
			}
			catch (System.Exception e)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}

		/// <summary>
		/// Stores only plain values in the Bundle so the dialog can be rebuilt from them. A null
		/// customer throws at customer.Guid, and the method then returns null.
		/// </summary>
		public static TextEditDialogFragment NewInstance(bool multiline, CustomerEditColumn col, EntityCache.Business.CusCompactBusiness customer, TextEditType type)
		{
			using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				var dialog = new TextEditDialogFragment();
				var args = new Bundle();
				args.PutBoolean("multiline", multiline);
				args.PutInt("editColumn", (int)col);
				args.PutString("customer", customer.Guid.ToString());
				args.PutInt("textEditType", (int)type);
				dialog.Arguments = args;
				return dialog;
			}
			catch (System.Exception e)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
				return null;
			}
		}

		/// <summary>
		/// The NoTitle feature is requested before any content is added, as Android requires, which
		/// removes the dialog's title bar.
		/// </summary>
		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				var dlg = base.OnCreateDialog(savedInstanceState);
				dlg.Window.RequestFeature(WindowFeatures.NoTitle);
				return dlg;
			}
			catch (System.Exception e)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
				return null;
			}
		}

		/// <summary>
		/// For phone, address, zip and description columns the label comes from the current user's
		/// CustomerInfo. It falls back to "" when Get or CustomerInfo is null. Images, email,
		/// accounts and cards use fixed texts, and any other column gets the default text.
		/// </summary>
		string BuildLabel()
		{
			using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				switch (col)
				{
					case IXRIVAN.Activities.CustomerEditColumn.Mobile1:
						return EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Mob1 ?? "";
					case IXRIVAN.Activities.CustomerEditColumn.Mobile2:
						return EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Mob2 ?? "";
					case IXRIVAN.Activities.CustomerEditColumn.Telephone1:
						return EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Tel1 ?? "";
					case IXRIVAN.Activities.CustomerEditColumn.Telephone2:
						return EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Tel2 ?? "";
					case IXRIVAN.Activities.CustomerEditColumn.Fax:
						return EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Fax ?? "";
					case IXRIVAN.Activities.CustomerEditColumn.FaceImage:
						return ("تصویر مشتری:");
					case IXRIVAN.Activities.CustomerEditColumn.SignatureImage:
						return ("تصویر امضا:");
					case IXRIVAN.Activities.CustomerEditColumn.Address1:
						return EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Address1 ?? "";
					case IXRIVAN.Activities.CustomerEditColumn.Address2:
						return EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Address2 ?? "";
					case IXRIVAN.Activities.CustomerEditColumn.PostalCode:
						return EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Zip ?? "";
					case IXRIVAN.Activities.CustomerEditColumn.Email:
						return ("ایمیل");
					case IXRIVAN.Activities.CustomerEditColumn.Description:
						return EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Description ?? "";
					case IXRIVAN.Activities.CustomerEditColumn.Account1:
						return ("شماره حساب 1:");
					case IXRIVAN.Activities.CustomerEditColumn.Account2:
						return ("شماره حساب 2:");
					case IXRIVAN.Activities.CustomerEditColumn.Card1:
						return ("کارت بانکی 1:");
					case IXRIVAN.Activities.CustomerEditColumn.Card2:
						return ("کارت بانکی 2:");
					default:
						return ("ویرایش");
				}
			}
			catch (System.Exception e)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
				return null;
			}
		}

		/// <summary>
		/// The col and oldValue parameters hide the fields of the same name; Ok_Click passes the
		/// field col, so both hold the same value.
		/// </summary>
		async Task UpdateCustomer(CustomerEditColumn col, string value, string oldValue)
		{
			using var monitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				// Posted because this runs after an await, so the visibility change is queued on
				// the view's thread.
				progressContainer.Post(() => progressContainer.Visibility = ViewStates.Visible);

				switch (col)
				{
					case IXRIVAN.Activities.CustomerEditColumn.Address1:
						customer.Address1 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Address2:
						customer.Address2 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.PostalCode:
						customer.Zip = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Email:
						customer.RSTR9 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Description:
						customer.Description = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Account1:
						customer.RSTR2 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Account2:
						customer.RSTR3 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Card1:
						customer.RSTR4 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Card2:
						customer.RSTR5 = value;
						break;
				}

				// Save failures are logged here so the finally block can hide the progress overlay
				// whether or not the save succeeded.
				try
				{
					await customer.SaveAsync();
					// The activity reloads only after the save completes, and only if it
					// implements IEditCustomer.
					if (Activity is IXRIVAN.Interfaces.IEditCustomer editCustomer)
						editCustomer.Reload();
				}
				catch (System.Exception e)
				{
					PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
				}
				finally
				{
					progressContainer.Post(() => progressContainer.Visibility = ViewStates.Invisible);
				}
			}
			catch (System.Exception e)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}

		/// <summary>
		/// Applies the same column-to-property mapping as UpdateCustomer without saving. FaceImage,
		/// SignatureImage and Location are matched and left unchanged.
		/// </summary>
		void UpdateCustomerInstance(string value)
		{
			using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				switch (col)
				{
					case IXRIVAN.Activities.CustomerEditColumn.Address1:
						customer.Address1 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Address2:
						customer.Address2 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.PostalCode:
						customer.Zip = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Email:
						customer.RSTR9 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Description:
						customer.Description = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Account1:
						customer.RSTR2 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Account2:
						customer.RSTR3 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Card1:
						customer.RSTR4 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Card2:
						customer.RSTR5 = value;
						break;
					case IXRIVAN.Activities.CustomerEditColumn.FaceImage:
						break;
					case IXRIVAN.Activities.CustomerEditColumn.SignatureImage:
						break;
					case IXRIVAN.Activities.CustomerEditColumn.Location:
						break;
				}
			}
			catch (System.Exception e)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}

		/// <summary>
		/// Detaches the click handlers so the views no longer call into this fragment. Failures,
		/// such as null views left by Initialize, are ignored, and the base method is still called.
		/// </summary>
		public override void OnDestroyView()
		{
			using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
			try
			{
				ok.Click -= Ok_Click;
				cancel.Click -= Cancel_Click;
			}
			catch { }
			base.OnDestroyView();
		}
	}
}
