using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedTrSys']"
	[Register ("com/jalrera/dal/IPedTrSys", "", "Com.Jalrera.Dal.IPedTrSysInvoker")]
	public interface IPedTrSys : IJavaObject, IDisposable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedTrSys']/method[@name='erase' and count(parameter)=0]"
		[global::Android.Runtime.Register ("erase", "()V", "GetEraseHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ConvertShop")]
		void Erase ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedTrSys']/method[@name='genRsaKey' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='short'] and parameter[5][@type='byte']]"
		[global::Android.Runtime.Register ("genRsaKey", "(BBBSB)V", "GetGenRsaKey_BBBSBHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ConvertShop")]
		void GenRsaKey (sbyte p0, sbyte p1, sbyte p2, short p3, sbyte p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedTrSys']/method[@name='readRsaCert' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readRsaCert", "()[B", "GetReadRsaCertHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ConvertShop")]
		byte[] ReadRsaCert ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedTrSys']/method[@name='readRsaPubKey' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readRsaPubKey", "()Lcom/jalrera/dal/entity/RSAKeyInfo;", "GetReadRsaPubKeyHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.RSAKeyInfo ReadRsaPubKey ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedTrSys']/method[@name='writeKeyEncryptedRsa' and count(parameter)=7 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='byte[]'] and parameter[6][@type='byte[]'] and parameter[7][@type='byte[]']]"
		[global::Android.Runtime.Register ("writeKeyEncryptedRsa", "([BIII[B[B[B)V", "GetWriteKeyEncryptedRsa_arrayBIIIarrayBarrayBarrayBHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ConvertShop")]
		void WriteKeyEncryptedRsa (byte[] p0, int p1, int p2, int p3, byte[] p4, byte[] p5, byte[] p6);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedTrSys']/method[@name='writeRsaCert' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("writeRsaCert", "([B)V", "GetWriteRsaCert_arrayBHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ConvertShop")]
		void WriteRsaCert (byte[] p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedTrSys']/method[@name='writeRsaProtectKey' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.RSAKeyInfo']]"
		[global::Android.Runtime.Register ("writeRsaProtectKey", "(Lcom/jalrera/dal/entity/RSAKeyInfo;)V", "GetWriteRsaProtectKey_Lcom_jalrera_dal_entity_RSAKeyInfo_Handler:Com.Jalrera.Dal.IPedTrSysInvoker, ConvertShop")]
		void WriteRsaProtectKey (global::Com.Jalrera.Dal.Entity.RSAKeyInfo p0);
	}
}
