using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISle4442']"
	[Obsolete ("This class is obsoleted in this android platform")]
	[Register ("com/jalrera/dal/ISle4442", "", "Com.Jalrera.Dal.ISle4442Invoker")]
	public interface ISle4442 : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISle4442']/method[@name='sle4442Close' and count(parameter)=1 and parameter[1][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("sle4442Close", "(I)V", "GetSle4442Close_IHandler:Com.Jalrera.Dal.ISle4442Invoker, ConvertShop")]
		void Sle4442Close (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISle4442']/method[@name='sle4442Open' and count(parameter)=1 and parameter[1][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("sle4442Open", "(I)V", "GetSle4442Open_IHandler:Com.Jalrera.Dal.ISle4442Invoker, ConvertShop")]
		void Sle4442Open (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISle4442']/method[@name='sle4442ReadMMem' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("sle4442ReadMMem", "(III)[B", "GetSle4442ReadMMem_IIIHandler:Com.Jalrera.Dal.ISle4442Invoker, ConvertShop")]
		byte[] Sle4442ReadMMem (int p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISle4442']/method[@name='sle4442ReadProMMem' and count(parameter)=1 and parameter[1][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("sle4442ReadProMMem", "(I)[B", "GetSle4442ReadProMMem_IHandler:Com.Jalrera.Dal.ISle4442Invoker, ConvertShop")]
		byte[] Sle4442ReadProMMem (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISle4442']/method[@name='sle4442Reset' and count(parameter)=1 and parameter[1][@type='int']]"
		[Obsolete ("deprecated")]
		[Register ("sle4442Reset", "(I)[B", "GetSle4442Reset_IHandler:Com.Jalrera.Dal.ISle4442Invoker, ConvertShop")]
		byte[] Sle4442Reset (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISle4442']/method[@name='sle4442UpdateSc' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Obsolete ("deprecated")]
		[Register ("sle4442UpdateSc", "(I[B)V", "GetSle4442UpdateSc_IarrayBHandler:Com.Jalrera.Dal.ISle4442Invoker, ConvertShop")]
		void Sle4442UpdateSc (int p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISle4442']/method[@name='sle4442VerifySc' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Obsolete ("deprecated")]
		[Register ("sle4442VerifySc", "(I[B)V", "GetSle4442VerifySc_IarrayBHandler:Com.Jalrera.Dal.ISle4442Invoker, ConvertShop")]
		void Sle4442VerifySc (int p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISle4442']/method[@name='sle4442WriteMMem' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='byte[]']]"
		[Obsolete ("deprecated")]
		[Register ("sle4442WriteMMem", "(III[B)V", "GetSle4442WriteMMem_IIIarrayBHandler:Com.Jalrera.Dal.ISle4442Invoker, ConvertShop")]
		void Sle4442WriteMMem (int p0, int p1, int p2, byte[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISle4442']/method[@name='sle4442WriteProMMem' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='byte[]']]"
		[Obsolete ("deprecated")]
		[Register ("sle4442WriteProMMem", "(III[B)V", "GetSle4442WriteProMMem_IIIarrayBHandler:Com.Jalrera.Dal.ISle4442Invoker, ConvertShop")]
		void Sle4442WriteProMMem (int p0, int p1, int p2, byte[] p3);

	}
}
