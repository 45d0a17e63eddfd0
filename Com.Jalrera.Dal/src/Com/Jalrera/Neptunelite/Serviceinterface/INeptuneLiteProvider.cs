using Android.Runtime;

namespace Com.Jalrera.Neptunelite.Serviceinterface
{

	[Register ("com/jalrera/neptunelite/serviceinterface/NeptuneLiteProvider", "", "Com.Jalrera.Neptunelite.Serviceinterface.INeptuneLiteProviderInvoker")]
	public partial interface INeptuneLiteProvider : global::Android.OS.IInterface {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.neptunelite.serviceinterface']/interface[@name='NeptuneLiteProvider']/method[@name='checkLevel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("checkLevel", "(II)Z", "GetCheckLevel_IIHandler:Com.Jalrera.Neptunelite.Serviceinterface.INeptuneLiteProviderInvoker, ConvertShop")]
		bool CheckLevel (int p0, int p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.neptunelite.serviceinterface']/interface[@name='NeptuneLiteProvider']/method[@name='validateCopiedFiles' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("validateCopiedFiles", "(Ljava/lang/String;)Z", "GetValidateCopiedFiles_Ljava_lang_String_Handler:Com.Jalrera.Neptunelite.Serviceinterface.INeptuneLiteProviderInvoker, ConvertShop")]
		bool ValidateCopiedFiles (string p0);
	}
}
