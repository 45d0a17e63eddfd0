/*
 * Shows and edits the current user's customer search settings: twelve checkboxes choose which
 * customer fields are searched, and six radio buttons choose the customer sort order. OnCreateView
 * inflates the layout, Initialize binds the widgets to fields, and Populate copies the stored
 * flags and sort into them, labels several checkboxes from the customer info, and only then
 * attaches the change handlers so that loading does not trigger saves. Each user change is written
 * to UserAccBusiness.CurrentUser.Settings.CustomerS and followed by SaveAsync(true). Every method
 * wraps its body in a PerfMonitor disposed in finally and logs exceptions through WebErrorLog
 * instead of rethrowing them.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using System;

namespace IXRIVAN.Fragments.Settings
{
	/// <summary>
	/// Fragment whose widget fields are only valid after OnCreateView has run Initialize on the
	/// inflated view.
	/// </summary>
	internal class SettingsCustomerFragment : AndroidX.Fragment.App.Fragment
	{
		/// <summary>
		/// One checkbox per searchable customer field; Item_CheckedChange maps each to its SrchBy
		/// flag by reference comparison.
		/// </summary>
		private PersianCheckBox customerCode;
		private PersianCheckBox customerName;
		private PersianCheckBox customerSureName;
		private PersianCheckBox customerTel1;
		private PersianCheckBox customerTel2;
		private PersianCheckBox customerMob1;
		private PersianCheckBox customerMob2;
		private PersianCheckBox customerAdd1;
		private PersianCheckBox customerAdd2;
		private PersianCheckBox customerFax;
		private PersianCheckBox customerZip;
		private PersianCheckBox customerDescription;
		/// <summary>
		/// Sort choices; SortRadio_CheckedChange makes them exclusive in code by unchecking all six
		/// and checking the tapped one.
		/// </summary>
		private PersianRadioButton nameAsc;
		private PersianRadioButton nameDesc;
		private PersianRadioButton codeAsc;
		private PersianRadioButton codeDesc;
		private PersianRadioButton balanceAsc;
		private PersianRadioButton balanceDesc;


		public override void OnCreate(Bundle savedInstanceState)
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(OnCreate));
			try
			{
				base.OnCreate(savedInstanceState);
            }
			catch (Exception exc)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
			finally
			{
				lPerfItem.Dispose();
            }
		}
		/// <summary>
		/// Returns null only if construction throws, after the exception has been logged.
		/// </summary>
		public static SettingsCustomerFragment NewInstance()
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(NewInstance));
			try
			{
				return new SettingsCustomerFragment();
            }
			catch (Exception exc)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exc);
				return null;
            }
			finally
			{
				lPerfItem.Dispose();
            }
        }
		/// <summary>
		/// Initialize must run before Populate, because Populate dereferences the fields Initialize
		/// assigns; on any exception the method logs and returns null instead of a view.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(OnCreateView));
			try
			{
				var view = inflater.Inflate(Resource.Layout.content_settings_customer, container, false);
				Initialize(view);
				Populate();
				return view;
            }
			catch (Exception exc)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exc);
				return null;
            }
			finally
			{
				lPerfItem.Dispose();
            }
        }

		/// <summary>
		/// FindViewById returns null when an id is absent from the inflated layout, so a missing
		/// widget leaves its field null and surfaces later as an exception logged from Populate.
		/// </summary>
		private void Initialize(View view)
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(Initialize));
			try
			{
				customerCode = view.FindViewById<PersianCheckBox>(Resource.Id.customerCode);
				customerName = view.FindViewById<PersianCheckBox>(Resource.Id.customerName);
				customerSureName = view.FindViewById<PersianCheckBox>(Resource.Id.customerSureName);
				customerTel1 = view.FindViewById<PersianCheckBox>(Resource.Id.customerTel1);
				customerTel2 = view.FindViewById<PersianCheckBox>(Resource.Id.customerTel2);
				customerMob1 = view.FindViewById<PersianCheckBox>(Resource.Id.customerMob1);
				customerMob2 = view.FindViewById<PersianCheckBox>(Resource.Id.customerMob2);
				customerAdd1 = view.FindViewById<PersianCheckBox>(Resource.Id.customerAdd1);
				customerAdd2 = view.FindViewById<PersianCheckBox>(Resource.Id.customerAdd2);
				customerFax = view.FindViewById<PersianCheckBox>(Resource.Id.customerFax);
				customerZip = view.FindViewById<PersianCheckBox>(Resource.Id.customerZip);
				customerDescription = view.FindViewById<PersianCheckBox>(Resource.Id.customerDescription);

				nameAsc = view.FindViewById<PersianRadioButton>(Resource.Id.nameAsc);
				nameDesc = view.FindViewById<PersianRadioButton>(Resource.Id.nameDesc);
				codeAsc = view.FindViewById<PersianRadioButton>(Resource.Id.codeAsc);
				codeDesc = view.FindViewById<PersianRadioButton>(Resource.Id.codeDesc);
				balanceAsc = view.FindViewById<PersianRadioButton>(Resource.Id.balanceAsc);
				balanceDesc = view.FindViewById<PersianRadioButton>(Resource.Id.balanceDesc);
			}
			catch (Exception exc)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
			finally
			{
				lPerfItem.Dispose();
            }
        }

		/// <summary>
		/// Order matters: Checked values are set before any handler is attached, so restoring
		/// stored settings does not write them back or call SaveAsync.
		/// </summary>
		private void Populate()
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(Populate));
			// Progress marker reported with any exception; for example, a failure while setting
			// customerFax is logged as "Line:20".
			int lineNo = 0;
			try
			{
				lineNo = 1;
				// Each ?? default yields false when CurrentUser, Settings or CustomerS is null, so
				// a missing settings chain shows every box unchecked.
				customerCode.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByCode ?? default;
				customerName.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByName ?? default;
				customerSureName.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByFamily ?? default;
				customerTel1.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByTel1 ?? default;
				lineNo = 10;
				customerTel2.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByTel2 ?? default;
				customerMob1.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByMob1 ?? default;
				customerMob2.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByMob2 ?? default;
				customerAdd1.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByAdd1 ?? default;
				customerAdd2.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByAdd2 ?? default;
				lineNo = 20;
				customerFax.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByFax ?? default;
				customerZip.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByZip ?? default;
				customerDescription.Checked = UserAccBusiness.CurrentUser?.Settings?.CustomerS?.SrchByDecription ?? default;

				// Called before RegisterSortRadios so checking the stored radio does not fire
				// SortRadio_CheckedChange and save again.
				InitializeSortRadios();

				lineNo = 30;
				// Labels come from UserInformationBusiness.Get(), called anew for each line; a
				// missing value gives an empty label. customerCode, customerName and
				// customerSureName keep the text from the layout.
				customerTel1.Text = EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Tel1 ?? "";
				customerTel2.Text = EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Tel2 ?? "";
				customerMob1.Text = EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Mob1 ?? "";
				customerMob2.Text = EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Mob2 ?? "";
				customerAdd1.Text = EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Address1 ?? "";
				customerAdd2.Text = EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Address2 ?? "";
				customerFax.Text = EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Fax ?? "";
				lineNo = 40;
				customerZip.Text = EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Zip ?? "";
				customerDescription.Text = EntityCache.Business.UserInformationBusiness.Get()?.CustomerInfo?.Description ?? "";



				// Handlers are attached only now, after every stored value has been applied.
				customerCode.CheckedChange += Item_CheckedChange;
				customerName.CheckedChange += Item_CheckedChange;
				customerSureName.CheckedChange += Item_CheckedChange;
				customerTel1.CheckedChange += Item_CheckedChange;
				customerTel2.CheckedChange += Item_CheckedChange;
				customerMob1.CheckedChange += Item_CheckedChange;
				lineNo = 50;
				customerMob2.CheckedChange += Item_CheckedChange;
				customerAdd1.CheckedChange += Item_CheckedChange;
				customerAdd2.CheckedChange += Item_CheckedChange;
				customerFax.CheckedChange += Item_CheckedChange;
				customerZip.CheckedChange += Item_CheckedChange;
				customerDescription.CheckedChange += Item_CheckedChange;
				lineNo = 60;
				// Sort handlers are attached last, after InitializeSortRadios has already checked
				// the stored radio.
				RegisterSortRadios();
				lineNo = 70;
			}
			catch (Exception exc)
			{
				// The lineNo value narrows down which group of statements failed.
				WebErrorLog.ErrorLogInstance.StartLog(exc, $"Line:{lineNo}");
            }
			finally
			{
				lPerfItem.Dispose();
            }
        }

		/// <summary>
		/// Attaches the same handler to all six radios; paired with UnregisterSortRadios around
		/// programmatic changes.
		/// </summary>
		private void RegisterSortRadios()
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(RegisterSortRadios));
			try
			{
				nameAsc.CheckedChange += SortRadio_CheckedChange;
				nameDesc.CheckedChange += SortRadio_CheckedChange;
				codeAsc.CheckedChange += SortRadio_CheckedChange;
				codeDesc.CheckedChange += SortRadio_CheckedChange;
				balanceAsc.CheckedChange += SortRadio_CheckedChange;
				balanceDesc.CheckedChange += SortRadio_CheckedChange;
            }
			catch (Exception exc)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
			finally
			{
				lPerfItem.Dispose();
            }
        }

        /// <summary>
        /// Detaches the handler so the Checked assignments made inside SortRadio_CheckedChange do
        /// not re-enter it.
        /// </summary>
        private void UnregisterSortRadios()
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(UnregisterSortRadios));
			try
			{
				nameAsc.CheckedChange -= SortRadio_CheckedChange;
				nameDesc.CheckedChange -= SortRadio_CheckedChange;
				codeAsc.CheckedChange -= SortRadio_CheckedChange;
				codeDesc.CheckedChange -= SortRadio_CheckedChange;
				balanceAsc.CheckedChange -= SortRadio_CheckedChange;
				balanceDesc.CheckedChange -= SortRadio_CheckedChange;
            }
			catch (Exception exc)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
			finally
			{
				lPerfItem.Dispose();
            }
        }

		private void InitializeSortRadios()
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(InitializeSortRadios));
			try
			{
				// If the stored value, or the enum default used when the chain is null, matches
				// none of the six cases, no radio is checked here and the layout state stays.
				switch (UserAccBusiness.CurrentUser?.Settings?.CustomerS?.CustomerSort ?? default)
				{
					case PacketParser.Entities.CustomerSort.CODE_ASC:
						codeAsc.Checked = true;
						break;
					case PacketParser.Entities.CustomerSort.CODE_DESC:
						codeDesc.Checked = true;
						break;
					case PacketParser.Entities.CustomerSort.NAME_ASC:
						nameAsc.Checked = true;
						break;
					case PacketParser.Entities.CustomerSort.NAME_DESC:
						nameDesc.Checked = true;
						break;
					case PacketParser.Entities.CustomerSort.BALANCE_ASC:
						balanceAsc.Checked = true;
						break;
					case PacketParser.Entities.CustomerSort.BALANCE_DESC:
						balanceDesc.Checked = true;
						break;
				}
            }
			catch (Exception exc)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
			finally
			{
				lPerfItem.Dispose();
            }
		}

		/// <summary>
		/// Fires for every Checked change on a radio, and e.IsChecked is ignored. Example: with
		/// codeAsc checked, tapping nameDesc detaches the handlers, clears all six, checks
		/// nameDesc, stores NAME_DESC, saves, then reattaches, so the clearing of codeAsc never
		/// reaches this handler.
		/// </summary>
		private void SortRadio_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(SortRadio_CheckedChange));
			try
			{
				// A sender that is not a PersianRadioButton becomes null, matches no branch in
				// CheckSpecificSortRadio, and only the save there runs.
				var item = sender as PersianRadioButton;
				// Without unregistering first, each Checked assignment below would raise this
				// handler again.
				UnregisterSortRadios();
				UncheckAllSortRadios();
				CheckSpecificSortRadio(item);
				RegisterSortRadios();
            }
			catch (Exception exc)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
			finally
			{
				lPerfItem.Dispose();
            }
		}

		/// <summary>
		/// Clears all six radios; callers must have detached the handlers first, as
		/// SortRadio_CheckedChange does, or each false assignment raises the handler.
		/// </summary>
		private void UncheckAllSortRadios()
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(UncheckAllSortRadios));
			try
			{
				codeAsc.Checked = false;
				codeDesc.Checked = false;
				nameAsc.Checked = false;
				nameDesc.Checked = false;
				balanceAsc.Checked = false;
				balanceDesc.Checked = false;
            }
			catch (Exception exc)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
			finally
			{
				lPerfItem.Dispose();
            }
		}

		/// <summary>
		/// Checks the matching radio and stores the matching CustomerSort. The settings chain is
		/// dereferenced without null checks, so a null link throws, is logged, and skips the save.
		/// </summary>
		private void CheckSpecificSortRadio(PersianRadioButton sender)
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(CheckSpecificSortRadio));
			try
			{
				if (sender == codeAsc)
				{
					codeAsc.Checked = true;
					UserAccBusiness.CurrentUser.Settings.CustomerS.CustomerSort = PacketParser.Entities.CustomerSort.CODE_ASC;
				}
				else if (sender == codeDesc)
				{
					codeDesc.Checked = true;
					UserAccBusiness.CurrentUser.Settings.CustomerS.CustomerSort = PacketParser.Entities.CustomerSort.CODE_DESC;
				}
				else if (sender == nameAsc)
				{
					nameAsc.Checked = true;
					UserAccBusiness.CurrentUser.Settings.CustomerS.CustomerSort = PacketParser.Entities.CustomerSort.NAME_ASC;
				}
				else if (sender == nameDesc)
				{
					nameDesc.Checked = true;
					UserAccBusiness.CurrentUser.Settings.CustomerS.CustomerSort = PacketParser.Entities.CustomerSort.NAME_DESC;
				}
				else if (sender == balanceAsc)
				{
					balanceAsc.Checked = true;
					UserAccBusiness.CurrentUser.Settings.CustomerS.CustomerSort = PacketParser.Entities.CustomerSort.BALANCE_ASC;
				}
				else if (sender == balanceDesc)
				{
					balanceDesc.Checked = true;
					UserAccBusiness.CurrentUser.Settings.CustomerS.CustomerSort = PacketParser.Entities.CustomerSort.BALANCE_DESC;
				}
				// Runs even when no branch matched. It is called without awaiting, so this handler
				// does not wait for the save.
				UserAccBusiness.CurrentUser.SaveAsync(true);
            }
			catch (Exception exc)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
			finally
			{
				lPerfItem.Dispose();
            }
		}

		/// <summary>
		/// e.IsChecked is the box's new state and is stored directly in the SrchBy flag that
		/// belongs to the sender.
		/// </summary>
		private void Item_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			var lPerfItem = new PacketParser.Entities.PerfMonitor(nameof(Item_CheckedChange));
			try
			{
				// A sender that matches none of the twelve fields changes no flag, but the
				// timestamp and save below still run.
				var item = sender as PersianCheckBox;
				if (item == customerCode)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByCode = e.IsChecked;
				}
				else if (item == customerName)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByName = e.IsChecked;
				}
				else if (item == customerSureName)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByFamily = e.IsChecked;
				}
				else if (item == customerTel1)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByTel1 = e.IsChecked;
				}
				else if (item == customerTel2)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByTel2 = e.IsChecked;
				}
				else if (item == customerMob1)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByMob1 = e.IsChecked;
				}
				else if (item == customerMob2)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByMob2 = e.IsChecked;
				}
				else if (item == customerAdd1)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByAdd1 = e.IsChecked;
				}
				else if (item == customerAdd2)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByAdd2 = e.IsChecked;
				}
				else if (item == customerFax)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByFax = e.IsChecked;
				}
				else if (item == customerZip)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByZip = e.IsChecked;
				}
				else if (item == customerDescription)
				{
					UserAccBusiness.CurrentUser.Settings.CustomerS.SrchByDecription = e.IsChecked;
				}
				// Stamps the settings with local time before saving; this happens on every
				// checkbox change, whichever flag changed.
				UserAccBusiness.CurrentUser.Settings.Modified = DateTime.Now;
				UserAccBusiness.CurrentUser.SaveAsync(true);
			}
			catch (Exception exc)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exc);
			}
			finally
			{
				lPerfItem.Dispose();
			}
		}


	}
}
