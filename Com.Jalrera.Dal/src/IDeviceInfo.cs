using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']"
	[Register ("com/jalrera/dal/IDeviceInfo", "", "Com.Jalrera.Dal.IDeviceInfoInvoker")]
	public interface IDeviceInfo : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getModuleSupported' and count(parameter)=0]"
		IDictionary<Java.Lang.Integer, DeviceInfoESupported> ModuleSupported { [Register ("getModuleSupported", "()Ljava/util/Map;", "GetGetModuleSupportedHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getPrinterStatus' and count(parameter)=0]"
		int PrinterStatus { [Register ("getPrinterStatus", "()I", "GetGetPrinterStatusHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getFailCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFailCount", "(I)J", "GetGetFailCount_IHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, FentaNix")]
		long GetFailCount (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getModuleSupported' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getModuleSupported", "(I)Lcom/jalrera/dal/IDeviceInfo$ESupported;", "GetGetModuleSupported_IHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, FentaNix")]
		DeviceInfoESupported GetModuleSupported (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getUsageCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getUsageCount", "(I)J", "GetGetUsageCount_IHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, FentaNix")]
		long GetUsageCount (int p0);

	}
}
