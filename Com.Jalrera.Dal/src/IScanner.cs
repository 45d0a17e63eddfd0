/*
 * Exposes a Java scanner interface to C# through the Xamarin.Android binding. Each member's
 * Register attribute ties it to a Java method name and a JNI signature, and names the handler on
 * an invoker type in the ConvertShop assembly that bridges the call. Open, SetContinuousTimes and
 * SetContinuousInterval map to Java methods returning boolean (Z) or void (V). Start takes an
 * IScannerScanListener, the C# form of the nested Java interface IScanner$IScanListener, whose
 * three callbacks are registered so Java can call them on a C# implementation.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanner']"
	[Register ("com/jalrera/dal/IScanner", "", "Com.Jalrera.Dal.IScannerInvoker")]
	public interface IScanner : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanner']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.IScannerInvoker, ConvertShop")]
		void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanner']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()Z", "GetOpenHandler:Com.Jalrera.Dal.IScannerInvoker, ConvertShop")]
		bool Open ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanner']/method[@name='setContinuousInterval' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setContinuousInterval", "(I)V", "GetSetContinuousInterval_IHandler:Com.Jalrera.Dal.IScannerInvoker, ConvertShop")]
		void SetContinuousInterval (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanner']/method[@name='setContinuousTimes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setContinuousTimes", "(I)Z", "GetSetContinuousTimes_IHandler:Com.Jalrera.Dal.IScannerInvoker, ConvertShop")]
		bool SetContinuousTimes (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanner']/method[@name='setTimeOut' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTimeOut", "(I)V", "GetSetTimeOut_IHandler:Com.Jalrera.Dal.IScannerInvoker, ConvertShop")]
		void SetTimeOut (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScanner']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.IScanner.IScanListener']]"
		[Register ("start", "(Lcom/jalrera/dal/IScanner$IScanListener;)V", "GetStart_Lcom_jalrera_dal_IScanner_IScanListener_Handler:Com.Jalrera.Dal.IScannerInvoker, ConvertShop")]
		void Start (global::Com.Jalrera.Dal.IScannerScanListener p0);

	}

    /// <summary>
    /// Binds the nested Java interface IScanner$IScanListener. The dollar sign in the JNI name
    /// marks it as nested inside IScanner, but in C# it is a separate top-level type whose name
    /// joins the two.
    /// </summary>
    [global::Android.Runtime.Register ("com/jalrera/dal/IScanner$IScanListener", "", "Com.Jalrera.Dal.IScannerScanListenerInvoker")]
    public interface IScannerScanListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <summary>
        /// Registered as Java onCancel with signature ()V, meaning no arguments and no return
        /// value.
        /// </summary>
        [global::Android.Runtime.Register ("onCancel", "()V", "GetOnCancelHandler:Com.Jalrera.Dal.IScannerScanListenerInvoker, ConvertShop")]
        void OnCancel ();

        /// <summary>
        /// Also ()V. It is distinct from OnCancel only by its Java name onFinish.
        /// </summary>
        [global::Android.Runtime.Register ("onFinish", "()V", "GetOnFinishHandler:Com.Jalrera.Dal.IScannerScanListenerInvoker, ConvertShop")]
        void OnFinish ();

        /// <summary>
        /// The signature (Ljava/lang/String;)V takes one Java string, which arrives as the C#
        /// string p0, and returns nothing.
        /// </summary>
        [global::Android.Runtime.Register ("onRead", "(Ljava/lang/String;)V", "GetOnRead_Ljava_lang_String_Handler:Com.Jalrera.Dal.IScannerScanListenerInvoker, ConvertShop")]
        void OnRead (string p0);

    }
}
