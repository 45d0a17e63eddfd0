using Android.Runtime;

namespace Com.Jalrera.Dal.Memorycard
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']"
	[Register ("com/jalrera/dal/memorycard/ICardAT88SC153", "", "Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker")]
	public partial interface ICardAT88SC153 : global::Com.Jalrera.Dal.Memorycard.IMemoryCard {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ConvertShop")]
		void Close ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='cryptoF2_153' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("cryptoF2_153", "([B[B[B)Lcom/jalrera/dal/entity/QInfo;", "GetCryptoF2_153_arrayBarrayBarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.QInfo CryptoF2_153 (byte[] p0, byte[] p1, byte[] p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='initAuth' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("initAuth", "([B)V", "GetInitAuth_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ConvertShop")]
		void InitAuth (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()[B", "GetOpenHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ConvertShop")]
		byte[] Open ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='progEEPROM' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("progEEPROM", "(BI[B)V", "GetProgEEPROM_BIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ConvertShop")]
		void ProgEEPROM (sbyte p0, int p1, byte[] p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='progFuse' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("progFuse", "(B)V", "GetProgFuse_BHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ConvertShop")]
		void ProgFuse (sbyte p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='readEEPROM' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("readEEPROM", "(BII)[B", "GetReadEEPROM_BIIHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ConvertShop")]
		byte[] ReadEEPROM (sbyte p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='readFuse' and count(parameter)=0]"
		[Register ("readFuse", "()B", "GetReadFuseHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ConvertShop")]
		sbyte ReadFuse ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='verifyAuth' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("verifyAuth", "([B)V", "GetVerifyAuth_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ConvertShop")]
		void VerifyAuth (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='verifySC' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("verifySC", "(II[B)V", "GetVerifySC_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ConvertShop")]
		void VerifySC (int p0, int p1, byte[] p2);
	}
}
