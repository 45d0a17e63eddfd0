using Android.Runtime;

namespace Com.Jalrera.Dal.Memorycard
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='IMemoryCard']"
	[Register ("com/jalrera/dal/memorycard/IMemoryCard", "", "Com.Jalrera.Dal.Memorycard.IMemoryCardInvoker")]
	public partial interface IMemoryCard : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='IMemoryCard']/method[@name='setSlot' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("setSlot", "(B)V", "GetSetSlot_BHandler:Com.Jalrera.Dal.Memorycard.IMemoryCardInvoker, ConvertShop")]
		void SetSlot (sbyte p0);

	}
}
