using System;
using Android.Content;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanCodec']"
	[Register ("com/jalrera/dal/IScanCodec", "", "Com.Jalrera.Dal.IScanCodecInvoker")]
	public interface IScanCodec : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanCodec']/method[@name='decode' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("decode", "([B)Lcom/jalrera/dal/entity/DecodeResult;", "GetDecode_arrayBHandler:Com.Jalrera.Dal.IScanCodecInvoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.DecodeResult Decode (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanCodec']/method[@name='disableFormat' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("disableFormat", "(I)V", "GetDisableFormat_IHandler:Com.Jalrera.Dal.IScanCodecInvoker, ConvertShop")]
		void DisableFormat (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanCodec']/method[@name='enableFormat' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("enableFormat", "(I)V", "GetEnableFormat_IHandler:Com.Jalrera.Dal.IScanCodecInvoker, ConvertShop")]
		void EnableFormat (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanCodec']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("init", "(Landroid/content/Context;II)V", "GetInit_Landroid_content_Context_IIHandler:Com.Jalrera.Dal.IScanCodecInvoker, ConvertShop")]
		void Init (global::Android.Content.Context p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanCodec']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler:Com.Jalrera.Dal.IScanCodecInvoker, ConvertShop")]
		void Release ();

	}
}
