using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']"
	[Register ("com/jalrera/dal/IDalCommManager", "", "Com.Jalrera.Dal.IDalCommManagerInvoker")]
	public interface IDalCommManager : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='getModemStatus' and count(parameter)=0]"
		sbyte ModemStatus { [Register ("getModemStatus", "()B", "GetGetModemStatusHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='getUartPortList' and count(parameter)=0]"
		IList<global::Com.Jalrera.Dal.Entity.EUartPort> UartPortList { [Register ("getUartPortList", "()Ljava/util/List;", "GetGetUartPortListHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='disableMultiPath' and count(parameter)=0]"
		[Register ("disableMultiPath", "()Z", "GetDisableMultiPathHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")]
		bool DisableMultiPath ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='enableChannelExclusive' and count(parameter)=2 and parameter[1][@type='com.jalrera.dal.entity.EChannelType'] and parameter[2][@type='int']]"
		[Register ("enableChannelExclusive", "(Lcom/jalrera/dal/entity/EChannelType;I)I", "GetEnableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_IHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")]
		int EnableChannelExclusive (global::Com.Jalrera.Dal.Entity.EChannelType p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='enableMultiPath' and count(parameter)=0]"
		[Register ("enableMultiPath", "()Z", "GetEnableMultiPathHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")]
		bool EnableMultiPath ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='getChannel' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EChannelType']]"
		[Register ("getChannel", "(Lcom/jalrera/dal/entity/EChannelType;)Lcom/jalrera/dal/IChannel;", "GetGetChannel_Lcom_jalrera_dal_entity_EChannelType_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")]
		IChannel GetChannel (global::Com.Jalrera.Dal.Entity.EChannelType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='getModemComm' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.ModemParam']]"
		[Register ("getModemComm", "(Lcom/jalrera/dal/entity/ModemParam;)Lcom/jalrera/dal/IComm;", "GetGetModemComm_Lcom_jalrera_dal_entity_ModemParam_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")]
		IComm GetModemComm (global::Com.Jalrera.Dal.Entity.ModemParam p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='getUartComm' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.UartParam']]"
		[Register ("getUartComm", "(Lcom/jalrera/dal/entity/UartParam;)Lcom/jalrera/dal/IComm;", "GetGetUartComm_Lcom_jalrera_dal_entity_UartParam_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")]
		IComm GetUartComm (global::Com.Jalrera.Dal.Entity.UartParam p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='setLanParam' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.LanParam']]"
		[Register ("setLanParam", "(Lcom/jalrera/dal/entity/LanParam;)V", "GetSetLanParam_Lcom_jalrera_dal_entity_LanParam_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")]
		void SetLanParam (global::Com.Jalrera.Dal.Entity.LanParam p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='setMobileParam' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.MobileParam']]"
		[Register ("setMobileParam", "(Lcom/jalrera/dal/entity/MobileParam;)V", "GetSetMobileParam_Lcom_jalrera_dal_entity_MobileParam_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")]
		void SetMobileParam (global::Com.Jalrera.Dal.Entity.MobileParam p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='setRoute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.jalrera.dal.entity.ERoute']]"
		[Register ("setRoute", "(Ljava/lang/String;Lcom/jalrera/dal/entity/ERoute;)Z", "GetSetRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")]
		bool SetRoute (string p0, global::Com.Jalrera.Dal.Entity.ERoute p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDalCommManager']/method[@name='setWifiSleepPolicy' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EWifiSleepPolicy']]"
		[Register ("setWifiSleepPolicy", "(Lcom/jalrera/dal/entity/EWifiSleepPolicy;)V", "GetSetWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, FentaNix")]
		void SetWifiSleepPolicy (global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy p0);

	}
}
