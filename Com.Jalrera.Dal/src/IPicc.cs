using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']"
	[Register ("com/jalrera/dal/IPicc", "", "Com.Jalrera.Dal.IPiccInvoker")]
	public interface IPicc : IJavaObject, IDisposable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		void Close ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='cmdExchange' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("cmdExchange", "([BI)[B", "GetCmdExchange_arrayBIHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		byte[] CmdExchange (byte[] p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='detect' and count(parameter)=1 and parameter[1][@type='byte']]"
		[global::Android.Runtime.Register ("detect", "(B)Lcom/jalrera/dal/entity/PiccCardInfo;", "GetDetect_BHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.PiccCardInfo Detect (sbyte p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='detect' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EDetectMode']]"
		[global::Android.Runtime.Register ("detect", "(Lcom/jalrera/dal/entity/EDetectMode;)Lcom/jalrera/dal/entity/PiccCardInfo;", "GetDetect_Lcom_jalrera_dal_entity_EDetectMode_Handler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.PiccCardInfo Detect (global::Com.Jalrera.Dal.Entity.EDetectMode p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='initFelica' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[global::Android.Runtime.Register ("initFelica", "(BB)V", "GetInitFelica_BBHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		void InitFelica (sbyte p0, sbyte p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='isoCommand' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("isoCommand", "(B[B)[B", "GetIsoCommand_BarrayBHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		byte[] IsoCommand (sbyte p0, byte[] p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='isoCommandByApdu' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.ApduSendInfo']]"
		[global::Android.Runtime.Register ("isoCommandByApdu", "(BLcom/jalrera/dal/entity/ApduSendInfo;)Lcom/jalrera/dal/entity/ApduRespInfo;", "GetIsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_Handler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.ApduRespInfo IsoCommandByApdu (sbyte p0, global::Com.Jalrera.Dal.Entity.ApduSendInfo p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='m1Auth' and count(parameter)=4 and parameter[1][@type='com.jalrera.dal.entity.EM1KeyType'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[global::Android.Runtime.Register ("m1Auth", "(Lcom/jalrera/dal/entity/EM1KeyType;B[B[B)V", "GetM1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayBHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		void M1Auth (global::Com.Jalrera.Dal.Entity.EM1KeyType p0, sbyte p1, byte[] p2, byte[] p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='m1Operate' and count(parameter)=4 and parameter[1][@type='com.jalrera.dal.entity.EM1OperateType'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte']]"
		[global::Android.Runtime.Register ("m1Operate", "(Lcom/jalrera/dal/entity/EM1OperateType;B[BB)V", "GetM1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBBHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		void M1Operate (global::Com.Jalrera.Dal.Entity.EM1OperateType p0, sbyte p1, byte[] p2, sbyte p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='m1Read' and count(parameter)=1 and parameter[1][@type='byte']]"
		[global::Android.Runtime.Register ("m1Read", "(B)[B", "GetM1Read_BHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		byte[] M1Read (sbyte p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='m1Write' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("m1Write", "(B[B)V", "GetM1Write_BarrayBHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		void M1Write (sbyte p0, byte[] p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='open' and count(parameter)=0]"
		[global::Android.Runtime.Register ("open", "()V", "GetOpenHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		void Open ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='readParam' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readParam", "()Lcom/jalrera/dal/entity/PiccPara;", "GetReadParamHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.PiccPara ReadParam ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='remove' and count(parameter)=2 and parameter[1][@type='com.jalrera.dal.entity.EPiccRemoveMode'] and parameter[2][@type='byte']]"
		[global::Android.Runtime.Register ("remove", "(Lcom/jalrera/dal/entity/EPiccRemoveMode;B)V", "GetRemove_Lcom_jalrera_dal_entity_EPiccRemoveMode_BHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		void Remove (global::Com.Jalrera.Dal.Entity.EPiccRemoveMode p0, sbyte p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='setFelicaTimeOut' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("setFelicaTimeOut", "(J)V", "GetSetFelicaTimeOut_JHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		void SetFelicaTimeOut (long p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='setLed' and count(parameter)=1 and parameter[1][@type='byte']]"
		[global::Android.Runtime.Register ("setLed", "(B)V", "GetSetLed_BHandler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		void SetLed (sbyte p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPicc']/method[@name='setParam' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.PiccPara']]"
		[global::Android.Runtime.Register ("setParam", "(Lcom/jalrera/dal/entity/PiccPara;)V", "GetSetParam_Lcom_jalrera_dal_entity_PiccPara_Handler:Com.Jalrera.Dal.IPiccInvoker, ConvertShop")]
		void SetParam (global::Com.Jalrera.Dal.Entity.PiccPara p0);
	}
}
