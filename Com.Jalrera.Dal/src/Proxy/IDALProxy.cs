using Android.Runtime;

namespace Com.Jalrera.Dal.Proxy
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.proxy']/interface[@name='IDALProxy']"
	[Register ("com/jalrera/dal/proxy/IDALProxy", "", "Com.Jalrera.Dal.Proxy.IDALProxyInvoker")]
	public partial interface IDALProxy : IJavaObject {
		/// <summary>
		/// Read-only property bound to the Java getter getDal. Each read calls into Java and
		/// returns the device layer behind this proxy.
		/// </summary>
		IDAL Dal {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.proxy']/interface[@name='IDALProxy']/method[@name='getDal' and count(parameter)=0]"
			[Register ("getDal", "()Lcom/jalrera/dal/IDAL;", "GetGetDalHandler:Com.Jalrera.Dal.Proxy.IDALProxyInvoker, ConvertShop")]
			get;
		}
	}
}
