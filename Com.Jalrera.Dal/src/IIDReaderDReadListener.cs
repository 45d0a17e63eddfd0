using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReader.IDReadListener']"
	[Register ("com/jalrera/dal/IIDReader$IDReadListener", "", "Com.Jalrera.Dal.IIDReaderDReadListenerInvoker")]
	public interface IIDReaderDReadListener : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReader.IDReadListener']/method[@name='onComplete' and count(parameter)=0]"
		[Register ("onComplete", "()V", "GetOnCompleteHandler:Com.Jalrera.Dal.IIDReaderDReadListenerInvoker, FentaNix")]
		void OnComplete ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IIDReader.IDReadListener']/method[@name='onRead' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.IDReadResult']]"
		[Register ("onRead", "(Lcom/jalrera/dal/entity/IDReadResult;)V", "GetOnRead_Lcom_jalrera_dal_entity_IDReadResult_Handler:Com.Jalrera.Dal.IIDReaderDReadListenerInvoker, FentaNix")]
		void OnRead (global::Com.Jalrera.Dal.Entity.IDReadResult p0);

	}
}
