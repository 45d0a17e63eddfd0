using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPuk']"
	[Register ("com/jalrera/dal/IPuk", "", "Com.Jalrera.Dal.IPukInvoker")]
	public interface IPuk : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPuk']/method[@name='readPuk' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("readPuk", "(B)Lcom/jalrera/dal/entity/PukInfo;", "GetReadPuk_BHandler:Com.Jalrera.Dal.IPukInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.PukInfo ReadPuk (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPuk']/method[@name='writePuk' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte[]']]"
		[Register ("writePuk", "(B[B)V", "GetWritePuk_BarrayBHandler:Com.Jalrera.Dal.IPukInvoker, ConvertShop")]
		void WritePuk (sbyte p0, byte[] p1);

	}
}
