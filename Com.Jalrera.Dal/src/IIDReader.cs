using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReader']"
	[Register ("com/jalrera/dal/IIDReader", "", "Com.Jalrera.Dal.IIDReaderInvoker")]
	public interface IIDReader : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReader']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.IIDReader.IDReadListener']]"
		[Register ("start", "(Lcom/jalrera/dal/IIDReader$IDReadListener;)V", "GetStart_Lcom_jalrera_dal_IIDReader_IDReadListener_Handler:Com.Jalrera.Dal.IIDReaderInvoker, FentaNix")]
		void Start (IIDReaderDReadListener p0);

	}
}
