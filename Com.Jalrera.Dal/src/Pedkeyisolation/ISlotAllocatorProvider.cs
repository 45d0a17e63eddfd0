using System.Collections.Generic;
using Android.Runtime;

using Com.Jalrera.Dal.Entity;

namespace Com.Jalrera.Dal.Pedkeyisolation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']"
	[Register ("com/jalrera/dal/pedkeyisolation/ISlotAllocatorProvider", "", "Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker")]
	public partial interface ISlotAllocatorProvider : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='deallocate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("deallocate", "(Landroid/os/Bundle;)I", "GetDeallocate_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ConvertShop")]
		int Deallocate (global::Android.OS.Bundle p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='deallocateAll' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("deallocateAll", "(Landroid/os/Bundle;)I", "GetDeallocateAll_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ConvertShop")]
		int DeallocateAll (global::Android.OS.Bundle p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='find' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("find", "(Landroid/os/Bundle;)I", "GetFind_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ConvertShop")]
		int Find (global::Android.OS.Bundle p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='getAllocatedKeys' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("getAllocatedKeys", "(Landroid/os/Bundle;)Ljava/util/List;", "GetGetAllocatedKeys_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ConvertShop")]
		IList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo> GetAllocatedKeys (global::Android.OS.Bundle p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='preallocate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("preallocate", "(Landroid/os/Bundle;)I", "GetPreallocate_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ConvertShop")]
		int Preallocate (global::Android.OS.Bundle p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='setAllocated' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("setAllocated", "(Landroid/os/Bundle;)I", "GetSetAllocated_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ConvertShop")]
		int SetAllocated (global::Android.OS.Bundle p0);
	}
}
