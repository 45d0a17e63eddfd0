using Android.Runtime;

namespace Com.Jalrera.Dal.Memorycard
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']"
	[Register ("com/jalrera/dal/memorycard/ICardAT88SC102", "", "Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker")]
	public partial interface ICardAT88SC102 : global::Com.Jalrera.Dal.Memorycard.IMemoryCard {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='blockErWrite' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("blockErWrite", "(I)V", "GetBlockErWrite_IHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void BlockErWrite (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='eraseAZSL2' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("eraseAZSL2", "(I[B)V", "GetEraseAZSL2_IarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void EraseAZSL2 (int p0, byte[] p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='fusePGM' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fusePGM", "(I)V", "GetFusePGM_IHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void FusePGM (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='powerOff' and count(parameter)=0]"
		[Register ("powerOff", "()V", "GetPowerOffHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void PowerOff ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='powerOn' and count(parameter)=0]"
		[Register ("powerOn", "()V", "GetPowerOnHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void PowerOn ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='readString' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("readString", "(II)[B", "GetReadString_IIHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		byte[] ReadString (int p0, int p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void Reset ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='updateSC' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("updateSC", "([B)V", "GetUpdateSC_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void UpdateSC (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='verifySC' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("verifySC", "([B)V", "GetVerifySC_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void VerifySC (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeAZSL1' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("writeAZSL1", "(II[B)V", "GetWriteAZSL1_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void WriteAZSL1 (int p0, int p1, byte[] p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeAZSL2' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("writeAZSL2", "(II[B)V", "GetWriteAZSL2_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void WriteAZSL2 (int p0, int p1, byte[] p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeCPZ' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeCPZ", "([B)V", "GetWriteCPZ_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void WriteCPZ (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeEC2' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeEC2", "([B)V", "GetWriteEC2_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void WriteEC2 (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeEZ1' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeEZ1", "([B)V", "GetWriteEZ1_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void WriteEZ1 (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeEZ2' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeEZ2", "([B)V", "GetWriteEZ2_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void WriteEZ2 (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeIZ' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeIZ", "([B)V", "GetWriteIZ_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void WriteIZ (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeMTZ' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeMTZ", "([B)V", "GetWriteMTZ_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ConvertShop")]
		void WriteMTZ (byte[] p0);
	}
}
