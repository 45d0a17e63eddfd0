using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISignPad']"
	[Register ("com/jalrera/dal/ISignPad", "", "Com.Jalrera.Dal.ISignPadInvoker")]
	public interface ISignPad : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISignPad']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()I", "GetCancelHandler:Com.Jalrera.Dal.ISignPadInvoker, ConvertShop")]
		int Cancel ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISignPad']/method[@name='displayWord' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte'] and parameter[4][@type='byte'] and parameter[5][@type='byte'] and parameter[6][@type='int']]"
		[Register ("displayWord", "(IIBBBI)I", "GetDisplayWord_IIBBBIHandler:Com.Jalrera.Dal.ISignPadInvoker, ConvertShop")]
		int DisplayWord (int p0, int p1, sbyte p2, sbyte p3, sbyte p4, int p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISignPad']/method[@name='showIdleScreen' and count(parameter)=0]"
		[Register ("showIdleScreen", "()I", "GetShowIdleScreenHandler:Com.Jalrera.Dal.ISignPadInvoker, ConvertShop")]
		int ShowIdleScreen ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISignPad']/method[@name='signStart' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("signStart", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/SignPadResp;", "GetSignStart_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISignPadInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.SignPadResp SignStart (string p0);

	}
}
