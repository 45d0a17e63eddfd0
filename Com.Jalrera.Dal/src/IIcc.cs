using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']"
	[Register ("com/jalrera/dal/IIcc", "", "Com.Jalrera.Dal.IIccInvoker")]
	public interface IIcc : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardAT24Cxx' and count(parameter)=0]"
		global::Com.Jalrera.Dal.Memorycard.ICardAT24Cxx CardAT24Cxx { [Register ("getCardAT24Cxx", "()Lcom/jalrera/dal/memorycard/ICardAT24Cxx;", "GetGetCardAT24CxxHandler:Com.Jalrera.Dal.IIccInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardAT88SC102' and count(parameter)=0]"
		global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102 CardAT88SC102 { [Register ("getCardAT88SC102", "()Lcom/jalrera/dal/memorycard/ICardAT88SC102;", "GetGetCardAT88SC102Handler:Com.Jalrera.Dal.IIccInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardAT88SC153' and count(parameter)=0]"
		global::Com.Jalrera.Dal.Memorycard.ICardAT88SC153 CardAT88SC153 { [Register ("getCardAT88SC153", "()Lcom/jalrera/dal/memorycard/ICardAT88SC153;", "GetGetCardAT88SC153Handler:Com.Jalrera.Dal.IIccInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardAT88SC1608' and count(parameter)=0]"
		global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608 CardAT88SC1608 { [Register ("getCardAT88SC1608", "()Lcom/jalrera/dal/memorycard/ICardAT88SC1608;", "GetGetCardAT88SC1608Handler:Com.Jalrera.Dal.IIccInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardSle4428' and count(parameter)=0]"
		global::Com.Jalrera.Dal.Memorycard.ICardSle4428 CardSle4428 { [Register ("getCardSle4428", "()Lcom/jalrera/dal/memorycard/ICardSle4428;", "GetGetCardSle4428Handler:Com.Jalrera.Dal.IIccInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='getCardSle4442' and count(parameter)=0]"
		global::Com.Jalrera.Dal.Memorycard.ICardSle4442 CardSle4442 { [Register ("getCardSle4442", "()Lcom/jalrera/dal/memorycard/ICardSle4442;", "GetGetCardSle4442Handler:Com.Jalrera.Dal.IIccInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='autoResp' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='boolean']]"
		[Register ("autoResp", "(BZ)V", "GetAutoResp_BZHandler:Com.Jalrera.Dal.IIccInvoker, FentaNix")]
		void AutoResp (sbyte p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='close' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("close", "(B)V", "GetClose_BHandler:Com.Jalrera.Dal.IIccInvoker, FentaNix")]
		void Close (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='detect' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("detect", "(B)Z", "GetDetect_BHandler:Com.Jalrera.Dal.IIccInvoker, FentaNix")]
		bool Detect (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='init' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("init", "(B)[B", "GetInit_BHandler:Com.Jalrera.Dal.IIccInvoker, FentaNix")]
		byte[] Init (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='isoCommand' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte[]']]"
		[Register ("isoCommand", "(B[B)[B", "GetIsoCommand_BarrayBHandler:Com.Jalrera.Dal.IIccInvoker, FentaNix")]
		byte[] IsoCommand (sbyte p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='isoCommandByApdu' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.ApduSendInfo']]"
		[Register ("isoCommandByApdu", "(BLcom/jalrera/dal/entity/ApduSendInfo;)Lcom/jalrera/dal/entity/ApduRespInfo;", "GetIsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_Handler:Com.Jalrera.Dal.IIccInvoker, FentaNix")]
		global::Com.Jalrera.Dal.Entity.ApduRespInfo IsoCommandByApdu (sbyte p0, global::Com.Jalrera.Dal.Entity.ApduSendInfo p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIcc']/method[@name='light' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("light", "(Z)V", "GetLight_ZHandler:Com.Jalrera.Dal.IIccInvoker, FentaNix")]
		void Light (bool p0);

	}
}
