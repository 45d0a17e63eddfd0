/*
 * Mirrors the integer module constants of the Java interface com.jalrera.dal.IDeviceInfo as C#
 * constants, each tied to its Java field name by a Register attribute. The class holds no state,
 * and only code in this assembly can derive from it. DeviceInfoConsts is an obsolete subtype that
 * keeps the older name compiling.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']"
	[global::Android.Runtime.Register ("com/jalrera/dal/IDeviceInfo", DoNotGenerateAcw=true)]
	public abstract class DeviceInfo : global::Java.Lang.Object {

		/// <summary>
		/// The sixteen constants are sorted by name, not by value; their values run from 1 to 16,
		/// each used once. Because they are const, their values are copied into calling code at
		/// compile time, so changing a value means rebuilding the callers.
		/// </summary>
		[Register ("MODULE_BT")]
		public const int ModuleBt = 7;

		[Register ("MODULE_CASH_BOX")]
		public const int ModuleCashBox = 8;

		[Register ("MODULE_CUSTOMER_DISPLAY")]
		public const int ModuleCustomerDisplay = 9;

		[Register ("MODULE_ETHERNET")]
		public const int ModuleEthernet = 10;

		[Register ("MODULE_FINGERPRINT_READER")]
		public const int ModuleFingerprintReader = 11;

		[Register ("MODULE_G_SENSOR")]
		public const int ModuleGSensor = 12;

		[Register ("MODULE_HDMI")]
		public const int ModuleHdmi = 13;

		[Register ("MODULE_ICC")]
		public const int ModuleIcc = 2;

		[Register ("MODULE_ID_CARD_READER")]
		public const int ModuleIdCardReader = 14;

		[Register ("MODULE_KEYBOARD")]
		public const int ModuleKeyboard = 5;

		[Register ("MODULE_MAG")]
		public const int ModuleMag = 1;

		[Register ("MODULE_MODEM")]
		public const int ModuleModem = 16;

		[Register ("MODULE_PED")]
		public const int ModulePed = 4;

		[Register ("MODULE_PICC")]
		public const int ModulePicc = 3;

		[Register ("MODULE_PRINTER")]
		public const int ModulePrinter = 6;

		[Register ("MODULE_SM")]
		public const int ModuleSm = 15;

		internal DeviceInfo ()
		{
		}
	}

    [Register("com/jalrera/dal/IDeviceInfo", DoNotGenerateAcw = true)]
    [Obsolete("Use the 'DeviceInfo' type. This type will be removed in a future release.")]
    public abstract class DeviceInfoConsts : Com.Jalrera.Dal.DeviceInfo {
        private DeviceInfoConsts() { }
    }
}
