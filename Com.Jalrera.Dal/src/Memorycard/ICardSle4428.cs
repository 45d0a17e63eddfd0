using Android.Runtime;

namespace Com.Jalrera.Dal.Memorycard
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']"
	[Register ("com/jalrera/dal/memorycard/ICardSle4428", "", "Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker")]
	public partial interface ICardSle4428 : global::Com.Jalrera.Dal.Memorycard.IMemoryCard {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		void Close ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='editPin' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("editPin", "([B)V", "GetEditPin_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		void EditPin (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='editPinCounter' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("editPinCounter", "(B)V", "GetEditPinCounter_BHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		void EditPinCounter (sbyte p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='iccInit' and count(parameter)=0]"
		[Register ("iccInit", "()[B", "GetIccInitHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		byte[] IccInit ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		void Open ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='readPinCounter' and count(parameter)=0]"
		[Register ("readPinCounter", "()B", "GetReadPinCounterHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		sbyte ReadPinCounter ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='readWithPB' and count(parameter)=2 and parameter[1][@type='short'] and parameter[2][@type='short']]"
		[Register ("readWithPB", "(SS)[B", "GetReadWithPB_SSHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		byte[] ReadWithPB (short p0, short p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='readWithoutPB' and count(parameter)=2 and parameter[1][@type='short'] and parameter[2][@type='short']]"
		[Register ("readWithoutPB", "(SS)[B", "GetReadWithoutPB_SSHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		byte[] ReadWithoutPB (short p0, short p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()[B", "GetResetHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		byte[] Reset ();
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='setPB' and count(parameter)=3 and parameter[1][@type='short'] and parameter[2][@type='short'] and parameter[3][@type='byte[]']]"
		[Register ("setPB", "(SS[B)V", "GetSetPB_SSarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		void SetPB (short p0, short p1, byte[] p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='verifyPin' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("verifyPin", "([B)V", "GetVerifyPin_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		void VerifyPin (byte[] p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='writeWithPB' and count(parameter)=3 and parameter[1][@type='short'] and parameter[2][@type='short'] and parameter[3][@type='byte[]']]"
		[Register ("writeWithPB", "(SS[B)V", "GetWriteWithPB_SSarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		void WriteWithPB (short p0, short p1, byte[] p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='writeWithoutPB' and count(parameter)=3 and parameter[1][@type='short'] and parameter[2][@type='short'] and parameter[3][@type='byte[]']]"
		[Register ("writeWithoutPB", "(SS[B)V", "GetWriteWithoutPB_SSarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ConvertShop")]
		void WriteWithoutPB (short p0, short p1, byte[] p2);
	}
}
