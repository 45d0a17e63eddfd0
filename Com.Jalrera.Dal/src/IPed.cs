using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/interface[@name='IPedInputPinListener']"
	[Register ("com/jalrera/dal/IPed$IPedInputPinListener", "", "Com.Jalrera.Dal.IPedPedInputPinListenerInvoker")]
	public interface IPedPedInputPinListener : IJavaObject, IDisposable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/interface[@name='IPedInputPinListener']/method[@name='onKeyEvent' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EKeyCode']]"
		[global::Android.Runtime.Register ("onKeyEvent", "(Lcom/jalrera/dal/entity/EKeyCode;)V", "GetOnKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_Handler:Com.Jalrera.Dal.IPedPedInputPinListenerInvoker, ConvertShop")]
		void OnKeyEvent (global::Com.Jalrera.Dal.Entity.EKeyCode p0);
	}
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']"
	[Register ("com/jalrera/dal/IPed", "", "Com.Jalrera.Dal.IPedInvoker")]
	public interface IPed : IJavaObject, IDisposable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='RSARecover' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("RSARecover", "(B[B)Lcom/jalrera/dal/entity/RSARecoverInfo;", "GetRSARecover_BarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.RSARecoverInfo RSARecover (sbyte p0, byte[] p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='SM2Recover' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.ECryptOperate']]"
		[global::Android.Runtime.Register ("SM2Recover", "(B[BLcom/jalrera/dal/entity/ECryptOperate;)[B", "GetSM2Recover_BarrayBLcom_jalrera_dal_entity_ECryptOperate_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] SM2Recover (sbyte p0, byte[] p1, global::Com.Jalrera.Dal.Entity.ECryptOperate p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='SM2Sign' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[global::Android.Runtime.Register ("SM2Sign", "(BB[B[B)[B", "GetSM2Sign_BBarrayBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] SM2Sign (sbyte p0, sbyte p1, byte[] p2, byte[] p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='SM2Verify' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[global::Android.Runtime.Register ("SM2Verify", "(B[B[B[B)V", "GetSM2Verify_BarrayBarrayBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void SM2Verify (sbyte p0, byte[] p1, byte[] p2, byte[] p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='SM3' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte']]"
		[global::Android.Runtime.Register ("SM3", "([BB)[B", "GetSM3_arrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] SM3 (byte[] p0, sbyte p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='SM4' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.ECryptOperate'] and parameter[5][@type='com.jalrera.dal.entity.ECryptOpt']]"
		[global::Android.Runtime.Register ("SM4", "(B[B[BLcom/jalrera/dal/entity/ECryptOperate;Lcom/jalrera/dal/entity/ECryptOpt;)[B", "GetSM4_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] SM4 (sbyte p0, byte[] p1, byte[] p2, global::Com.Jalrera.Dal.Entity.ECryptOperate p3, global::Com.Jalrera.Dal.Entity.ECryptOpt p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcAes' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.ECryptOperate'] and parameter[5][@type='com.jalrera.dal.entity.ECryptOpt']]"
		[global::Android.Runtime.Register ("calcAes", "(B[B[BLcom/jalrera/dal/entity/ECryptOperate;Lcom/jalrera/dal/entity/ECryptOpt;)[B", "GetCalcAes_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] CalcAes (sbyte p0, byte[] p1, byte[] p2, global::Com.Jalrera.Dal.Entity.ECryptOperate p3, global::Com.Jalrera.Dal.Entity.ECryptOpt p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcDUKPTDes' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.jalrera.dal.entity.EDUKPTDesMode']]"
		[global::Android.Runtime.Register ("calcDUKPTDes", "(BB[B[BLcom/jalrera/dal/entity/EDUKPTDesMode;)Lcom/jalrera/dal/entity/DUKPTResult;", "GetCalcDUKPTDes_BBarrayBarrayBLcom_jalrera_dal_entity_EDUKPTDesMode_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.DUKPTResult CalcDUKPTDes (sbyte p0, sbyte p1, byte[] p2, byte[] p3, global::Com.Jalrera.Dal.Entity.EDUKPTDesMode p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcDes' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.EPedDesMode']]"
		[global::Android.Runtime.Register ("calcDes", "(B[BLcom/jalrera/dal/entity/EPedDesMode;)[B", "GetCalcDes_BarrayBLcom_jalrera_dal_entity_EPedDesMode_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] CalcDes (sbyte p0, byte[] p1, global::Com.Jalrera.Dal.Entity.EPedDesMode p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='cancelInput' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cancelInput", "()V", "GetCancelInputHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void CancelInput ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='clearScreen' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearScreen", "()V", "GetClearScreenHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void ClearScreen ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='erase' and count(parameter)=0]"
		[global::Android.Runtime.Register ("erase", "()Z", "GetEraseHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		bool Erase ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='genRSAKey' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='short'] and parameter[4][@type='byte']]"
		[global::Android.Runtime.Register ("genRSAKey", "(BBSB)V", "GetGenRSAKey_BBSBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void GenRSAKey (sbyte p0, sbyte p1, short p2, sbyte p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='genSM2KeyPair' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("genSM2KeyPair", "(I)Lcom/jalrera/dal/entity/SM2KeyPair;", "GetGenSM2KeyPair_IHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.SM2KeyPair GenSM2KeyPair (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getDUKPTKsn' and count(parameter)=1 and parameter[1][@type='byte']]"
		[global::Android.Runtime.Register ("getDUKPTKsn", "(B)[B", "GetGetDUKPTKsn_BHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] GetDUKPTKsn (sbyte p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getDUKPTPin' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.EDUKPTPinMode'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("getDUKPTPin", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EDUKPTPinMode;I)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_IHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.DUKPTResult GetDUKPTPin (sbyte p0, string p1, byte[] p2, global::Com.Jalrera.Dal.Entity.EDUKPTPinMode p3, int p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getDUPKTMac' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.EDUKPTMacMode']]"
		[global::Android.Runtime.Register ("getDUPKTMac", "(B[BLcom/jalrera/dal/entity/EDUKPTMacMode;)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetDUPKTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.DUKPTResult GetDUPKTMac (sbyte p0, byte[] p1, global::Com.Jalrera.Dal.Entity.EDUKPTMacMode p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getKCV' and count(parameter)=4 and parameter[1][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte[]']]"
		[global::Android.Runtime.Register ("getKCV", "(Lcom/jalrera/dal/entity/EPedKeyType;BB[B)[B", "GetGetKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] GetKCV (global::Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, sbyte p2, byte[] p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getMac' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.EPedMacMode']]"
		[global::Android.Runtime.Register ("getMac", "(B[BLcom/jalrera/dal/entity/EPedMacMode;)[B", "GetGetMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] GetMac (sbyte p0, byte[] p1, global::Com.Jalrera.Dal.Entity.EPedMacMode p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getMacSM' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte']]"
		[global::Android.Runtime.Register ("getMacSM", "(B[B[BB)[B", "GetGetMacSM_BarrayBarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] GetMacSM (sbyte p0, byte[] p1, byte[] p2, sbyte p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getPinBlock' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("getPinBlock", "(BLjava/lang/String;[BBI)[B", "GetGetPinBlock_BLjava_lang_String_arrayBBIHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] GetPinBlock (sbyte p0, string p1, byte[] p2, sbyte p3, int p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getPinBlock' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.EPinBlockMode'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("getPinBlock", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EPinBlockMode;I)[B", "GetGetPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_IHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] GetPinBlock (sbyte p0, string p1, byte[] p2, global::Com.Jalrera.Dal.Entity.EPinBlockMode p3, int p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getPinBlockSM4' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.EPinBlockMode'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("getPinBlockSM4", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EPinBlockMode;I)[B", "GetGetPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_IHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] GetPinBlockSM4 (sbyte p0, string p1, byte[] p2, global::Com.Jalrera.Dal.Entity.EPinBlockMode p3, int p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='idKeyCalc' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.EIdKeycCalcMode']]"
		[global::Android.Runtime.Register ("idKeyCalc", "(B[B[BLcom/jalrera/dal/entity/EIdKeycCalcMode;)[B", "GetIdKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] IdKeyCalc (sbyte p0, byte[] p1, byte[] p2, global::Com.Jalrera.Dal.Entity.EIdKeycCalcMode p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='incDUKPTKsn' and count(parameter)=1 and parameter[1][@type='byte']]"
		[global::Android.Runtime.Register ("incDUKPTKsn", "(B)V", "GetIncDUKPTKsn_BHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void IncDUKPTKsn (sbyte p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='inputStr' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("inputStr", "(BBBI)Ljava/lang/String;", "GetInputStr_BBBIHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		string InputStr (sbyte p0, sbyte p1, sbyte p2, int p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='readRSAKey' and count(parameter)=1 and parameter[1][@type='byte']]"
		[global::Android.Runtime.Register ("readRSAKey", "(B)Lcom/jalrera/dal/entity/RSAKeyInfo;", "GetReadRSAKey_BHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.RSAKeyInfo ReadRSAKey (sbyte p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setAmount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAmount", "(Ljava/lang/String;)V", "GetSetAmount_Ljava_lang_String_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void SetAmount (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setExMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setExMode", "(I)V", "GetSetExMode_IHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void SetExMode (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setFunctionKey' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EFuncKeyMode']]"
		[global::Android.Runtime.Register ("setFunctionKey", "(Lcom/jalrera/dal/entity/EFuncKeyMode;)V", "GetSetFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void SetFunctionKey (global::Com.Jalrera.Dal.Entity.EFuncKeyMode p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setInputPinListener' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.IPed.IPedInputPinListener']]"
		[global::Android.Runtime.Register ("setInputPinListener", "(Lcom/jalrera/dal/IPed$IPedInputPinListener;)V", "GetSetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void SetInputPinListener (global::Com.Jalrera.Dal.IPedPedInputPinListener p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setIntervalTime' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setIntervalTime", "(II)V", "GetSetIntervalTime_IIHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void SetIntervalTime (int p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setKeyboardLayoutLandscape' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setKeyboardLayoutLandscape", "(Z)V", "GetSetKeyboardLayoutLandscape_ZHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void SetKeyboardLayoutLandscape (bool p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setKeyboardRandom' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setKeyboardRandom", "(Z)V", "GetSetKeyboardRandom_ZHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void SetKeyboardRandom (bool p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setPort' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EUartPort']]"
		[global::Android.Runtime.Register ("setPort", "(Lcom/jalrera/dal/entity/EUartPort;)V", "GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void SetPort (global::Com.Jalrera.Dal.Entity.EUartPort p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='showInputBox' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showInputBox", "(ZLjava/lang/String;)V", "GetShowInputBox_ZLjava_lang_String_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void ShowInputBox (bool p0, string p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='showStr' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showStr", "(BBLjava/lang/String;)V", "GetShowStr_BBLjava_lang_String_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void ShowStr (sbyte p0, sbyte p1, string p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='verifyCipherPin' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.jalrera.dal.entity.RSAPinKey'] and parameter[4][@type='byte'] and parameter[5][@type='int']]"
		[global::Android.Runtime.Register ("verifyCipherPin", "(BLjava/lang/String;Lcom/jalrera/dal/entity/RSAPinKey;BI)[B", "GetVerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BIHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] VerifyCipherPin (sbyte p0, string p1, global::Com.Jalrera.Dal.Entity.RSAPinKey p2, sbyte p3, int p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='verifyPlainPin' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("verifyPlainPin", "(BLjava/lang/String;BI)[B", "GetVerifyPlainPin_BLjava_lang_String_BIHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		byte[] VerifyPlainPin (sbyte p0, string p1, sbyte p2, int p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeAesKey' and count(parameter)=6 and parameter[1][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.jalrera.dal.entity.EAesCheckMode'] and parameter[6][@type='byte[]']]"
		[global::Android.Runtime.Register ("writeAesKey", "(Lcom/jalrera/dal/entity/EPedKeyType;BB[BLcom/jalrera/dal/entity/EAesCheckMode;[B)V", "GetWriteAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void WriteAesKey (global::Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, sbyte p2, byte[] p3, global::Com.Jalrera.Dal.Entity.EAesCheckMode p4, byte[] p5);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeKey' and count(parameter)=7 and parameter[1][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[2][@type='byte'] and parameter[3][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[4][@type='byte'] and parameter[5][@type='byte[]'] and parameter[6][@type='com.jalrera.dal.entity.ECheckMode'] and parameter[7][@type='byte[]']]"
		[global::Android.Runtime.Register ("writeKey", "(Lcom/jalrera/dal/entity/EPedKeyType;BLcom/jalrera/dal/entity/EPedKeyType;B[BLcom/jalrera/dal/entity/ECheckMode;[B)V", "GetWriteKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void WriteKey (global::Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, global::Com.Jalrera.Dal.Entity.EPedKeyType p2, sbyte p3, byte[] p4, global::Com.Jalrera.Dal.Entity.ECheckMode p5, byte[] p6);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeKeyVar' and count(parameter)=6 and parameter[1][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.jalrera.dal.entity.ECheckMode'] and parameter[6][@type='byte[]']]"
		[global::Android.Runtime.Register ("writeKeyVar", "(Lcom/jalrera/dal/entity/EPedKeyType;BB[BLcom/jalrera/dal/entity/ECheckMode;[B)V", "GetWriteKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void WriteKeyVar (global::Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, sbyte p2, byte[] p3, global::Com.Jalrera.Dal.Entity.ECheckMode p4, byte[] p5);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeRSAKey' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.RSAKeyInfo']]"
		[global::Android.Runtime.Register ("writeRSAKey", "(BLcom/jalrera/dal/entity/RSAKeyInfo;)V", "GetWriteRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_Handler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void WriteRSAKey (sbyte p0, global::Com.Jalrera.Dal.Entity.RSAKeyInfo p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeSM2CipherKey' and count(parameter)=5 and parameter[1][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[2][@type='byte'] and parameter[3][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[4][@type='byte'] and parameter[5][@type='byte[]']]"
		[global::Android.Runtime.Register ("writeSM2CipherKey", "(Lcom/jalrera/dal/entity/EPedKeyType;BLcom/jalrera/dal/entity/EPedKeyType;B[B)V", "GetWriteSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void WriteSM2CipherKey (global::Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, global::Com.Jalrera.Dal.Entity.EPedKeyType p2, sbyte p3, byte[] p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeSM2Key' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[3][@type='byte[]']]"
		[global::Android.Runtime.Register ("writeSM2Key", "(BLcom/jalrera/dal/entity/EPedKeyType;[B)V", "GetWriteSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void WriteSM2Key (sbyte p0, global::Com.Jalrera.Dal.Entity.EPedKeyType p1, byte[] p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeTIK' and count(parameter)=6 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.jalrera.dal.entity.ECheckMode'] and parameter[6][@type='byte[]']]"
		[global::Android.Runtime.Register ("writeTIK", "(BB[B[BLcom/jalrera/dal/entity/ECheckMode;[B)V", "GetWriteTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")]
		void WriteTIK (sbyte p0, sbyte p1, byte[] p2, byte[] p3, global::Com.Jalrera.Dal.Entity.ECheckMode p4, byte[] p5);
		
		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/property[@name='SN']"
		string SN {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/property[@name='SN']/getter"
			[global::Android.Runtime.Register ("getSN", "()Ljava/lang/String;", "GetGetSNHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")] get;
		}
		
		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/property[@name='Version']"
		string Version {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/property[@name='Version']/getter"
			[global::Android.Runtime.Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler:Com.Jalrera.Dal.IPedInvoker, ConvertShop")] get;
		}
	}
}
