using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']"
	[Register ("com/jalrera/dal/IKeyBoard", "", "Com.Jalrera.Dal.IKeyBoardInvoker")]
	public interface IKeyBoard : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']/method[@name='isHit' and count(parameter)=0]"
		bool IsHit { [Register ("isHit", "()Z", "GetIsHitHandler:Com.Jalrera.Dal.IKeyBoardInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']/method[@name='getKey' and count(parameter)=0]"
		global::Com.Jalrera.Dal.Entity.EKeyCode Key { [Register ("getKey", "()Lcom/jalrera/dal/entity/EKeyCode;", "GetGetKeyHandler:Com.Jalrera.Dal.IKeyBoardInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler:Com.Jalrera.Dal.IKeyBoardInvoker, FentaNix")]
		void Clear ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IKeyBoard']/method[@name='setMute' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setMute", "(Z)V", "GetSetMute_ZHandler:Com.Jalrera.Dal.IKeyBoardInvoker, FentaNix")]
		void SetMute (bool p0);

	}
}
