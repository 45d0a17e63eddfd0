/*
 * Binds a Java Wi-Fi probe interface for C#. The Register attributes map each property and method
 * to a Java method and JNI signature, with handlers on invoker types in the ConvertShop assembly.
 * Start accepts an IWifiProbeProbeListener, the C# form of the nested Java interface
 * IWifiProbe$ProbeListener, whose callbacks take two strings, an int, or nothing. Results and
 * Status are getter-only, and Stop takes no arguments.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IWifiProbe']"
	[Register ("com/jalrera/dal/IWifiProbe", "", "Com.Jalrera.Dal.IWifiProbeInvoker")]
	public interface IWifiProbe : IJavaObject, IDisposable {

		/// <summary>
		/// Read-only property over Java getResults. Its JNI return type is java.util.List, which
		/// the binding presents as IList&lt;string&gt;.
		/// </summary>
		IList<string> Results {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IWifiProbe']/method[@name='getResults' and count(parameter)=0]"
			[Register ("getResults", "()Ljava/util/List;", "GetGetResultsHandler:Com.Jalrera.Dal.IWifiProbeInvoker, ConvertShop")] get;
		}

		int Status {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IWifiProbe']/method[@name='getStatus' and count(parameter)=0]"
			[Register ("getStatus", "()I", "GetGetStatusHandler:Com.Jalrera.Dal.IWifiProbeInvoker, ConvertShop")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IWifiProbe']/method[@name='start' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.IWifiProbe.ProbeListener']]"
		[Register ("start", "(Lcom/jalrera/dal/IWifiProbe$ProbeListener;)V", "GetStart_Lcom_jalrera_dal_IWifiProbe_ProbeListener_Handler:Com.Jalrera.Dal.IWifiProbeInvoker, ConvertShop")]
		void Start (global::Com.Jalrera.Dal.IWifiProbeProbeListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IWifiProbe']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Com.Jalrera.Dal.IWifiProbeInvoker, ConvertShop")]
		void Stop ();

	}

    /// <summary>
    /// The dollar sign marks IWifiProbe$ProbeListener as nested in Java. Here it is a top-level C#
    /// type that can be passed to Start.
    /// </summary>
    [global::Android.Runtime.Register ("com/jalrera/dal/IWifiProbe$ProbeListener", "", "Com.Jalrera.Dal.IWifiProbeProbeListenerInvoker")]
    public interface IWifiProbeProbeListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        
        /// <summary>
        /// The signature (I)V receives a single int.
        /// </summary>
        [global::Android.Runtime.Register ("onFailure", "(I)V", "GetOnFailure_IHandler:Com.Jalrera.Dal.IWifiProbeProbeListenerInvoker, ConvertShop")]
        void OnFailure (int p0);
        
        /// <summary>
        /// The signature ()V takes no arguments.
        /// </summary>
        [global::Android.Runtime.Register ("onFinish", "()V", "GetOnFinishHandler:Com.Jalrera.Dal.IWifiProbeProbeListenerInvoker, ConvertShop")]
        void OnFinish ();
        
        /// <summary>
        /// Receives two Java strings, p0 then p1, in that order.
        /// </summary>
        [global::Android.Runtime.Register ("onProbeItem", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnProbeItem_Ljava_lang_String_Ljava_lang_String_Handler:Com.Jalrera.Dal.IWifiProbeProbeListenerInvoker, ConvertShop")]
        void OnProbeItem (string p0, string p1);
        
    }
}
