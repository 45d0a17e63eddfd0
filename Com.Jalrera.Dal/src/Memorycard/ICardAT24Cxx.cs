using System;
using Android.Runtime;

namespace Com.Jalrera.Dal.Memorycard {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT24Cxx']"
	[Register ("com/jalrera/dal/memorycard/ICardAT24Cxx", "", "Com.Jalrera.Dal.Memorycard.ICardAT24CxxInvoker")]
	public interface ICardAT24Cxx : IMemoryCard, IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT24Cxx']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.Memorycard.ICardAT24CxxInvoker, ConvertShop")]
		void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT24Cxx']/method[@name='open' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte']]"
		[Register ("open", "(IB)V", "GetOpen_IBHandler:Com.Jalrera.Dal.Memorycard.ICardAT24CxxInvoker, ConvertShop")]
		void Open (int p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT24Cxx']/method[@name='read' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("read", "(II)[B", "GetRead_IIHandler:Com.Jalrera.Dal.Memorycard.ICardAT24CxxInvoker, ConvertShop")]
		byte[] Read (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT24Cxx']/method[@name='write' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("write", "(I[B)V", "GetWrite_IarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT24CxxInvoker, ConvertShop")]
		void Write (int p0, byte[] p1);

	}
}
