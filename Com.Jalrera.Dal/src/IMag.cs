using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IMag']"
	[Register ("com/jalrera/dal/IMag", "", "Com.Jalrera.Dal.IMagInvoker")]
	public interface IMag : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IMag']/method[@name='isSwiped' and count(parameter)=0]"
		bool IsSwiped { [Register ("isSwiped", "()Z", "GetIsSwipedHandler:Com.Jalrera.Dal.IMagInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IMag']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.IMagInvoker, FentaNix")]
		void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IMag']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler:Com.Jalrera.Dal.IMagInvoker, FentaNix")]
		void Open ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IMag']/method[@name='read' and count(parameter)=0]"
		[Register ("read", "()Lcom/jalrera/dal/entity/TrackData;", "GetReadHandler:Com.Jalrera.Dal.IMagInvoker, FentaNix")]
		global::Com.Jalrera.Dal.Entity.TrackData Read ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IMag']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler:Com.Jalrera.Dal.IMagInvoker, FentaNix")]
		void Reset ();

	}
}
