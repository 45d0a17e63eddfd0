using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']"
	[Register ("com/jalrera/dal/ISys", "", "Com.Jalrera.Dal.ISysInvoker")]
	public interface ISys : IJavaObject, IDisposable {

		/// <summary>
		/// Get-only and maps to getBaseInfo. It returns a bound BaseInfo wrapper around a Java
		/// object, not a copy made by this interface.
		/// </summary>
		global::Com.Jalrera.Dal.Entity.BaseInfo BaseInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getBaseInfo' and count(parameter)=0]"
			[Register ("getBaseInfo", "()Lcom/jalrera/dal/entity/BaseInfo;", "GetGetBaseInfoHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] get;
		}

		/// <summary>
		/// Has both accessors, so reading calls getDate and assigning calls setDate. The value
		/// travels as a plain string, and this interface imposes no format on it.
		/// </summary>
		string Date {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getDate' and count(parameter)=0]"
			[Register ("getDate", "()Ljava/lang/String;", "GetGetDateHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDate", "(Ljava/lang/String;)V", "GetSetDate_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] set;
		}

		/// <summary>
		/// Maps to getDevInterfaceVer and returns a string. There is no setter, so the value can
		/// only be read.
		/// </summary>
		string DevInterfaceVer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getDevInterfaceVer' and count(parameter)=0]"
			[Register ("getDevInterfaceVer", "()Ljava/lang/String;", "GetGetDevInterfaceVerHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] get;
		}

		/// <summary>
		/// Reports the enabled state through isNavigationBarEnabled. It is separate from
		/// IsNavigationBarVisible: enabling goes through EnableNavigationBar and showing through
		/// ShowNavigationBar, and they are distinct Java calls.
		/// </summary>
		bool IsNavigationBarEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isNavigationBarEnabled' and count(parameter)=0]"
			[Register ("isNavigationBarEnabled", "()Z", "GetIsNavigationBarEnabledHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] get;
		}

		/// <summary>
		/// Reports visibility through isNavigationBarVisible and pairs with ShowNavigationBar. Do
		/// not treat it as the same thing as IsNavigationBarEnabled.
		/// </summary>
		bool IsNavigationBarVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isNavigationBarVisible' and count(parameter)=0]"
			[Register ("isNavigationBarVisible", "()Z", "GetIsNavigationBarVisibleHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] get;
		}

		/// <summary>
		/// Maps to isOnBase with signature "()Z". The Java boolean arrives as a C# bool.
		/// </summary>
		bool IsOnBase {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isOnBase' and count(parameter)=0]"
			[Register ("isOnBase", "()Z", "GetIsOnBaseHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] get;
		}

		/// <summary>
		/// Read-only view of the state set by EnablePowerKey. The registered name keeps the Java
		/// "is" prefix.
		/// </summary>
		bool IsPowerKeyEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isPowerKeyEnabled' and count(parameter)=0]"
			[Register ("isPowerKeyEnabled", "()Z", "GetIsPowerKeyEnabledHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] get;
		}

		/// <summary>
		/// Pairs with EnableStatusBar. Enabled state and visible state are reported by two separate
		/// Java methods.
		/// </summary>
		bool IsStatusBarEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isStatusBarEnabled' and count(parameter)=0]"
			[Register ("isStatusBarEnabled", "()Z", "GetIsStatusBarEnabledHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] get;
		}

		/// <summary>
		/// Pairs with ShowStatusBar. It can differ from IsStatusBarEnabled because the two come
		/// from separate Java calls.
		/// </summary>
		bool IsStatusBarVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isStatusBarVisible' and count(parameter)=0]"
			[Register ("isStatusBarVisible", "()Z", "GetIsStatusBarVisibleHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] get;
		}

		/// <summary>
		/// Maps to getPedMode and returns a raw int. This binding defines no named values for it.
		/// </summary>
		int PedMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getPedMode' and count(parameter)=0]"
			[Register ("getPedMode", "()I", "GetGetPedModeHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] get;
		}

		/// <summary>
		/// The Java getter returns java.util.Map, which is exposed here as IDictionary keyed by the
		/// bound ETermInfoKey enum. The "()Ljava/util/Map;" signature carries no generic types, so
		/// the key and value types rely on this declaration being correct.
		/// </summary>
		IDictionary<global::Com.Jalrera.Dal.Entity.ETermInfoKey, string> TermInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getTermInfo' and count(parameter)=0]"
			[Register ("getTermInfo", "()Ljava/util/Map;", "GetGetTermInfoHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='beep' and count(parameter)=2 and parameter[1][@type='com.jalrera.dal.entity.EBeepMode'] and parameter[2][@type='int']]"
		[Register ("beep", "(Lcom/jalrera/dal/entity/EBeepMode;I)Z", "GetBeep_Lcom_jalrera_dal_entity_EBeepMode_IHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		bool Beep (global::Com.Jalrera.Dal.Entity.EBeepMode p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='beep' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("beep", "(Ljava/lang/String;)V", "GetBeep_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void Beep (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='checkPermission' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("checkPermission", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetCheckPermission_Ljava_lang_String_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		bool CheckPermission (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='disableKeyEvent' and count(parameter)=0]"
		[Register ("disableKeyEvent", "()Z", "GetDisableKeyEventHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		bool DisableKeyEvent ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='enableKeyEvent' and count(parameter)=0]"
		[Register ("enableKeyEvent", "()Z", "GetEnableKeyEventHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		bool EnableKeyEvent ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='enableNavigationBar' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableNavigationBar", "(Z)V", "GetEnableNavigationBar_ZHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void EnableNavigationBar (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='enableNavigationKey' and count(parameter)=2 and parameter[1][@type='com.jalrera.dal.entity.ENavigationKey'] and parameter[2][@type='boolean']]"
		[Register ("enableNavigationKey", "(Lcom/jalrera/dal/entity/ENavigationKey;Z)V", "GetEnableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_ZHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void EnableNavigationKey (global::Com.Jalrera.Dal.Entity.ENavigationKey p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='enablePowerKey' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enablePowerKey", "(Z)V", "GetEnablePowerKey_ZHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void EnablePowerKey (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='enableStatusBar' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableStatusBar", "(Z)V", "GetEnableStatusBar_ZHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void EnableStatusBar (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getAppLogs' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("getAppLogs", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)I", "GetGetAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		int GetAppLogs (string p0, string p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getRandom' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getRandom", "(I)[B", "GetGetRandom_IHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		byte[] GetRandom (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getTermInfoExt' and count(parameter)=0]"
		[Register ("getTermInfoExt", "()[B", "GetGetTermInfoExtHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		byte[] GetTermInfoExt ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='installApp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("installApp", "(Ljava/lang/String;)I", "GetInstallApp_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		int InstallApp (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isNavigationKeyEnabled' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.ENavigationKey']]"
		[Register ("isNavigationKeyEnabled", "(Lcom/jalrera/dal/entity/ENavigationKey;)Z", "GetIsNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_Handler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		bool IsNavigationKeyEnabled (global::Com.Jalrera.Dal.Entity.ENavigationKey p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='readTUSN' and count(parameter)=0]"
		[Register ("readTUSN", "()Ljava/lang/String;", "GetReadTUSNHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		string ReadTUSN ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='reboot' and count(parameter)=0]"
		[Register ("reboot", "()V", "GetRebootHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void Reboot ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='resetStatusBar' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("resetStatusBar", "()V", "GetResetStatusBarHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void ResetStatusBar ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='setSettingsNeedPassword' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSettingsNeedPassword", "(Z)V", "GetSetSettingsNeedPassword_ZHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void SetSettingsNeedPassword (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='showNavigationBar' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showNavigationBar", "(Z)V", "GetShowNavigationBar_ZHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void ShowNavigationBar (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='showStatusBar' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showStatusBar", "(Z)V", "GetShowStatusBar_ZHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void ShowStatusBar (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='shutdown' and count(parameter)=0]"
		[Register ("shutdown", "()V", "GetShutdownHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void Shutdown ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='switchSimCard' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("switchSimCard", "(I)Z", "GetSwitchSimCard_IHandler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		bool SwitchSimCard (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='switchTouchMode' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.ETouchMode']]"
		[Register ("switchTouchMode", "(Lcom/jalrera/dal/entity/ETouchMode;)V", "GetSwitchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_Handler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void SwitchTouchMode (global::Com.Jalrera.Dal.Entity.ETouchMode p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='uninstallApp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("uninstallApp", "(Ljava/lang/String;)I", "GetUninstallApp_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		int UninstallApp (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='updateFirmware' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateFirmware", "(Ljava/lang/String;)I", "GetUpdateFirmware_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		int UpdateFirmware (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='writeCSN' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("writeCSN", "(Ljava/lang/String;)V", "GetWriteCSN_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ConvertShop")]
		void WriteCSN (string p0);

	}
}
