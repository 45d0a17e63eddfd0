using Android.Runtime;

namespace Com.Jalrera.Dal.Pedkeyisolation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']"
	[Register ("com/jalrera/dal/pedkeyisolation/ISlotAllocator", "", "Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker")]
	public partial interface ISlotAllocator : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='deallocate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deallocate", "(I)I", "GetDeallocate_IHandler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker, ConvertShop")]
		int Deallocate (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='deallocateAll' and count(parameter)=0]"
		[Register ("deallocateAll", "()I", "GetDeallocateAllHandler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker, ConvertShop")]
		int DeallocateAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='find' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("find", "(I)I", "GetFind_IHandler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker, ConvertShop")]
		int Find (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='preallocate' and count(parameter)=0]"
		[Register ("preallocate", "()I", "GetPreallocateHandler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker, ConvertShop")]
		int Preallocate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='setAllocated' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setAllocated", "(II)I", "GetSetAllocated_IIHandler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker, ConvertShop")]
		int SetAllocated (int p0, int p1);
	}
}
