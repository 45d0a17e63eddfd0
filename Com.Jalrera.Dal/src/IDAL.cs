using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']"
	[Register ("com/jalrera/dal/IDAL", "", "Com.Jalrera.Dal.IDALInvoker")]
	public interface IDAL : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getCardReaderHelper' and count(parameter)=0]"
		ICardReaderHelper CardReaderHelper { [Register ("getCardReaderHelper", "()Lcom/jalrera/dal/ICardReaderHelper;", "GetGetCardReaderHelperHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getCashDrawer' and count(parameter)=0]"
		ICashDrawer CashDrawer { [Register ("getCashDrawer", "()Lcom/jalrera/dal/ICashDrawer;", "GetGetCashDrawerHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getCommManager' and count(parameter)=0]"
		IDalCommManager CommManager { [Register ("getCommManager", "()Lcom/jalrera/dal/IDalCommManager;", "GetGetCommManagerHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getDeviceInfo' and count(parameter)=0]"
		IDeviceInfo DeviceInfo { [Register ("getDeviceInfo", "()Lcom/jalrera/dal/IDeviceInfo;", "GetGetDeviceInfoHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getIDReader' and count(parameter)=0]"
		IIDReader IDReader { [Register ("getIDReader", "()Lcom/jalrera/dal/IIDReader;", "GetGetIDReaderHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getIPuk' and count(parameter)=0]"
		IPuk IPuk { [Register ("getIPuk", "()Lcom/jalrera/dal/IPuk;", "GetGetIPukHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getISle4442' and count(parameter)=0]"
		ISle4442 ISle4442 { [Register ("getISle4442", "()Lcom/jalrera/dal/ISle4442;", "GetGetISle4442Handler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getIcc' and count(parameter)=0]"
		IIcc Icc { [Register ("getIcc", "()Lcom/jalrera/dal/IIcc;", "GetGetIccHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getKeyBoard' and count(parameter)=0]"
		IKeyBoard KeyBoard { [Register ("getKeyBoard", "()Lcom/jalrera/dal/IKeyBoard;", "GetGetKeyBoardHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getMag' and count(parameter)=0]"
		IMag Mag { [Register ("getMag", "()Lcom/jalrera/dal/IMag;", "GetGetMagHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getPed' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EPedType']]"
		[Register ("getPed", "(Lcom/jalrera/dal/entity/EPedType;)Lcom/jalrera/dal/IPed;", "GetGetPed_Lcom_jalrera_dal_entity_EPedType_Handler:Com.Jalrera.Dal.IDALInvoker, FentaNix")]
		IPed GetPed (global::Com.Jalrera.Dal.Entity.EPedType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getPedKeyIsolation' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EPedType']]"
		[Register ("getPedKeyIsolation", "(Lcom/jalrera/dal/entity/EPedType;)Lcom/jalrera/dal/pedkeyisolation/IPedKeyIsolation;", "GetGetPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_Handler:Com.Jalrera.Dal.IDALInvoker, FentaNix")]
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation GetPedKeyIsolation (global::Com.Jalrera.Dal.Entity.EPedType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getPedTrSys' and count(parameter)=0]"
		IPedTrSys PedTrSys { [Register ("getPedTrSys", "()Lcom/jalrera/dal/IPedTrSys;", "GetGetPedTrSysHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getPicc' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EPiccType']]"
		[Register ("getPicc", "(Lcom/jalrera/dal/entity/EPiccType;)Lcom/jalrera/dal/IPicc;", "GetGetPicc_Lcom_jalrera_dal_entity_EPiccType_Handler:Com.Jalrera.Dal.IDALInvoker, FentaNix")]
		IPicc GetPicc (global::Com.Jalrera.Dal.Entity.EPiccType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getPrinter' and count(parameter)=0]"
		IPrinter Printer { [Register ("getPrinter", "()Lcom/jalrera/dal/IPrinter;", "GetGetPrinterHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getPuk' and count(parameter)=0]"
		IPuk Puk { [Register ("getPuk", "()Lcom/jalrera/dal/IPuk;", "GetGetPukHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getScanCodec' and count(parameter)=0]"
		IScanCodec ScanCodec { [Register ("getScanCodec", "()Lcom/jalrera/dal/IScanCodec;", "GetGetScanCodecHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getScanner' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EScannerType']]"
		[Register ("getScanner", "(Lcom/jalrera/dal/entity/EScannerType;)Lcom/jalrera/dal/IScanner;", "GetGetScanner_Lcom_jalrera_dal_entity_EScannerType_Handler:Com.Jalrera.Dal.IDALInvoker, FentaNix")]
		IScanner GetScanner (global::Com.Jalrera.Dal.Entity.EScannerType p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getSignPad' and count(parameter)=0]"
		ISignPad SignPad { [Register ("getSignPad", "()Lcom/jalrera/dal/ISignPad;", "GetGetSignPadHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getSle4442' and count(parameter)=0]"
		ISle4442 Sle4442 { [Register ("getSle4442", "()Lcom/jalrera/dal/ISle4442;", "GetGetSle4442Handler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getSys' and count(parameter)=0]"
		ISys Sys { [Register ("getSys", "()Lcom/jalrera/dal/ISys;", "GetGetSysHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDAL']/method[@name='getWifiProbe' and count(parameter)=0]"
		IWifiProbe WifiProbe { [Register ("getWifiProbe", "()Lcom/jalrera/dal/IWifiProbe;", "GetGetWifiProbeHandler:Com.Jalrera.Dal.IDALInvoker, FentaNix")] get; }

	}
}
