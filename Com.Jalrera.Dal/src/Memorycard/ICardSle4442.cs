using Android.Runtime;

namespace Com.Jalrera.Dal.Memorycard
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']"
	[Register ("com/jalrera/dal/memorycard/ICardSle4442", "", "Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker")]
	public partial interface ICardSle4442 : global::Com.Jalrera.Dal.Memorycard.IMemoryCard {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ConvertShop")]
		void Close ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ConvertShop")]
		void Open ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='readMMem' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("readMMem", "(II)[B", "GetReadMMem_IIHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ConvertShop")]
		byte[] ReadMMem (int p0, int p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='readProMMem' and count(parameter)=0]"
		[Register ("readProMMem", "()[B", "GetReadProMMemHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ConvertShop")]
		byte[] ReadProMMem ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()[B", "GetResetHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ConvertShop")]
		byte[] Reset ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='updateSc' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("updateSc", "([B)V", "GetUpdateSc_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ConvertShop")]
		void UpdateSc (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='verifySc' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("verifySc", "([B)V", "GetVerifySc_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ConvertShop")]
		void VerifySc (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='writeMMem' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("writeMMem", "(II[B)V", "GetWriteMMem_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ConvertShop")]
		void WriteMMem (int p0, int p1, byte[] p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='writeProMMem' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("writeProMMem", "(II[B)V", "GetWriteProMMem_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ConvertShop")]
		void WriteProMMem (int p0, int p1, byte[] p2);
	}
}
