using Android.Runtime;

namespace Com.Jalrera.Dal.Memorycard
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']"
	[Register ("com/jalrera/dal/memorycard/ICardAT88SC1608", "", "Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker")]
	public partial interface ICardAT88SC1608 : global::Com.Jalrera.Dal.Memorycard.IMemoryCard {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		void Close ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='cryptoF2' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("cryptoF2", "([B[B[B)Lcom/jalrera/dal/entity/QInfo;", "GetCryptoF2_arrayBarrayBarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		global::Com.Jalrera.Dal.Entity.QInfo CryptoF2 (byte[] p0, byte[] p1, byte[] p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='initAuth' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("initAuth", "([B)V", "GetInitAuth_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		void InitAuth (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()[B", "GetOpenHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		byte[] Open ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='progConfigZone' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("progConfigZone", "(I[B)V", "GetProgConfigZone_IarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		void ProgConfigZone (int p0, byte[] p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='progFuse' and count(parameter)=0]"
		[Register ("progFuse", "()V", "GetProgFuseHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		void ProgFuse ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='progUserZone' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("progUserZone", "(I[B)V", "GetProgUserZone_IarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		void ProgUserZone (int p0, byte[] p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='readConfigZone' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("readConfigZone", "(II)[B", "GetReadConfigZone_IIHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		byte[] ReadConfigZone (int p0, int p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='readFuse' and count(parameter)=0]"
		[Register ("readFuse", "()B", "GetReadFuseHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		sbyte ReadFuse ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='readUserZone' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("readUserZone", "(II)[B", "GetReadUserZone_IIHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		byte[] ReadUserZone (int p0, int p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='setUserZone' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setUserZone", "(I)V", "GetSetUserZone_IHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		void SetUserZone (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='verifyAuth' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("verifyAuth", "([B)V", "GetVerifyAuth_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		void VerifyAuth (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='verifySC' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("verifySC", "(II[B)V", "GetVerifySC_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ConvertShop")]
		void VerifySC (int p0, int p1, byte[] p2);
	}
}
