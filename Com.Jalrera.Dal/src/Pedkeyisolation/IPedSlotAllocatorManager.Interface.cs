/*
 * Binds a Java interface for use from .NET. The Register attribute on the type links it to its
 * Java name and to the invoker type that carries out calls. Each member's Register attribute gives
 * the Java method name, its JNI signature, and the handler used when Java calls into a .NET
 * implementation. Three methods take an int argument and four properties take none, and all seven
 * return ISlotAllocator references. The lock property and ReleaseSlotAllocatorLock return plain
 * int values that this code does not interpret.
 */
using Android.Runtime;

namespace Com.Jalrera.Dal.Pedkeyisolation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']"
	[Register ("com/jalrera/dal/pedkeyisolation/IPedSlotAllocatorManager", "", "Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker")]
	public partial interface IPedSlotAllocatorManager : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getSM2SlotAllocator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSM2SlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetSM2SlotAllocator_IHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ConvertShop")]
		ISlotAllocator GetSM2SlotAllocator (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTMKSlotAllocator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTMKSlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTMKSlotAllocator_IHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ConvertShop")]
		ISlotAllocator GetTMKSlotAllocator (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTWKSlotAllocator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTWKSlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTWKSlotAllocator_IHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ConvertShop")]
		ISlotAllocator GetTWKSlotAllocator (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='releaseSlotAllocatorLock' and count(parameter)=0]"
		[Register ("releaseSlotAllocatorLock", "()I", "GetReleaseSlotAllocatorLockHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ConvertShop")]
		int ReleaseSlotAllocatorLock ();

		/// <summary>
		/// Exposes a parameterless Java getter as a read-only property. The Register attribute sits
		/// on the get accessor, so each read of this property calls getAESSlotAllocator with the
		/// JNI signature shown.
		/// </summary>
		ISlotAllocator AESSlotAllocator {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getAESSlotAllocator' and count(parameter)=0]"
			[Register ("getAESSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetAESSlotAllocatorHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ConvertShop")]
			get;
		}

		/// <summary>
		/// Follows the same pattern as AESSlotAllocator. Unlike the int-taking allocator methods
		/// above, no argument selects which allocator is returned.
		/// </summary>
		ISlotAllocator RSASlotAllocator {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getRSASlotAllocator' and count(parameter)=0]"
			[Register ("getRSASlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetRSASlotAllocatorHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ConvertShop")]
			get;
		}

		int SlotAllocatorLock {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getSlotAllocatorLock' and count(parameter)=0]"
			[Register ("getSlotAllocatorLock", "()I", "GetGetSlotAllocatorLockHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ConvertShop")]
			get;
		}

		/// <summary>
		/// The Java name and signature on the get accessor decide which Java method is called, not
		/// the C# property name. Renaming this property keeps the binding working only if that
		/// attribute stays as it is.
		/// </summary>
		ISlotAllocator TIKSlotAllocator {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTIKSlotAllocator' and count(parameter)=0]"
			[Register ("getTIKSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTIKSlotAllocatorHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ConvertShop")]
			get;
		}

		/// <summary>
		/// Last of the four parameterless ISlotAllocator properties. Its handler string points at
		/// the invoker type named on the interface, so any similar property added here needs a
		/// matching getter handler there.
		/// </summary>
		ISlotAllocator TLKSlotAllocator {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTLKSlotAllocator' and count(parameter)=0]"
			[Register ("getTLKSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTLKSlotAllocatorHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ConvertShop")]
			get;
		}
	}
}
