using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']"
	[Register ("com/jalrera/dal/IPrinter", "", "Com.Jalrera.Dal.IPrinterInvoker")]
	public interface IPrinter : IJavaObject, IDisposable {

		/// <summary>
		/// Reads the Java getter getCutMode through the JNI signature "()I". The result is a raw
		/// int whose meaning this binding does not define. The property is get-only, so no setter
		/// exists to call from C#.
		/// </summary>
		int CutMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='getCutMode' and count(parameter)=0]"
			[Register ("getCutMode", "()I", "GetGetCutModeHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")] get;
		}

		/// <summary>
		/// Maps to getDotLine with signature "()I". The name string and the signature must match
		/// the Java method exactly, or the method lookup fails at run time and not at compile time.
		/// </summary>
		int DotLine {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='getDotLine' and count(parameter)=0]"
			[Register ("getDotLine", "()I", "GetGetDotLineHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")] get;
		}

		/// <summary>
		/// Maps to getStatus and returns the raw int the Java side reports. This binding defines no
		/// constants for it, so callers compare against codes that are defined elsewhere.
		/// </summary>
		int Status {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='getStatus' and count(parameter)=0]"
			[Register ("getStatus", "()I", "GetGetStatusHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='cutPaper' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("cutPaper", "(I)V", "GetCutPaper_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void CutPaper (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='doubleHeight' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register ("doubleHeight", "(ZZ)V", "GetDoubleHeight_ZZHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void DoubleHeight (bool p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='doubleWidth' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register ("doubleWidth", "(ZZ)V", "GetDoubleWidth_ZZHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void DoubleWidth (bool p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='fontSet' and count(parameter)=2 and parameter[1][@type='com.jalrera.dal.entity.EFontTypeAscii'] and parameter[2][@type='com.jalrera.dal.entity.EFontTypeExtCode']]"
		[Register ("fontSet", "(Lcom/jalrera/dal/entity/EFontTypeAscii;Lcom/jalrera/dal/entity/EFontTypeExtCode;)V", "GetFontSet_Lcom_jalrera_dal_entity_EFontTypeAscii_Lcom_jalrera_dal_entity_EFontTypeExtCode_Handler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void FontSet (global::Com.Jalrera.Dal.Entity.EFontTypeAscii p0, global::Com.Jalrera.Dal.Entity.EFontTypeExtCode p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='init' and count(parameter)=0]"
		[Register ("init", "()V", "GetInitHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void Init ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='invert' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("invert", "(Z)V", "GetInvert_ZHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void Invert (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='leftIndent' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("leftIndent", "(I)V", "GetLeftIndent_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void LeftIndent (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='print' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='com.jalrera.dal.IPrinter.IPinterListener']]"
		[Register ("print", "(Landroid/graphics/Bitmap;Lcom/jalrera/dal/IPrinter$IPinterListener;)V", "GetPrint_Landroid_graphics_Bitmap_Lcom_jalrera_dal_IPrinter_IPinterListener_Handler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void Print (global::Android.Graphics.Bitmap p0, global::Com.Jalrera.Dal.IPrinterPinterListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='print' and count(parameter)=3 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int'] and parameter[3][@type='com.jalrera.dal.IPrinter.IPinterListener']]"
		[Register ("print", "(Landroid/graphics/Bitmap;ILcom/jalrera/dal/IPrinter$IPinterListener;)V", "GetPrint_Landroid_graphics_Bitmap_ILcom_jalrera_dal_IPrinter_IPinterListener_Handler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void Print (global::Android.Graphics.Bitmap p0, int p1, global::Com.Jalrera.Dal.IPrinterPinterListener p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='printBitmap' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("printBitmap", "(Landroid/graphics/Bitmap;)V", "GetPrintBitmap_Landroid_graphics_Bitmap_Handler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void PrintBitmap (global::Android.Graphics.Bitmap p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='printBitmapWithMonoThreshold' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
		[Register ("printBitmapWithMonoThreshold", "(Landroid/graphics/Bitmap;I)V", "GetPrintBitmapWithMonoThreshold_Landroid_graphics_Bitmap_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void PrintBitmapWithMonoThreshold (global::Android.Graphics.Bitmap p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='printStr' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("printStr", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPrintStr_Ljava_lang_String_Ljava_lang_String_Handler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void PrintStr (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='setGray' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setGray", "(I)V", "GetSetGray_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void SetGray (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='spaceSet' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[Register ("spaceSet", "(BB)V", "GetSpaceSet_BBHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void SpaceSet (sbyte p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()I", "GetStartHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		int Start ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPrinter']/method[@name='step' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("step", "(I)V", "GetStep_IHandler:Com.Jalrera.Dal.IPrinterInvoker, ConvertShop")]
		void Step (int p0);

	}

    /// <summary>
    /// Binds the nested Java type IPinterListener; the "$" in the registered name marks the
    /// nesting. The misspelt "Pinter" must stay as it is in the Java name for the lookup to work.
    /// The C# name IPrinterPinterListener is built from it, so renaming either side breaks Print's
    /// signature string.
    /// </summary>
    [global::Android.Runtime.Register ("com/jalrera/dal/IPrinter$IPinterListener", "", "Com.Jalrera.Dal.IPrinterPinterListenerInvoker")]
    public interface IPrinterPinterListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <summary>
        /// Receives an int error code from the Java printer. The connector string names
        /// IPrinterPinterListenerInvoker in the ConvertShop assembly, so renaming that assembly
        /// breaks every handler lookup here.
        /// </summary>
        [global::Android.Runtime.Register ("onError", "(I)V", "GetOnError_IHandler:Com.Jalrera.Dal.IPrinterPinterListenerInvoker, ConvertShop")]
        void OnError (int p0);

        /// <summary>
        /// Takes no arguments. The Java name is "onSucc", not "onSuccess", and the Register string
        /// must keep that exact spelling.
        /// </summary>
        [global::Android.Runtime.Register ("onSucc", "()V", "GetOnSuccHandler:Com.Jalrera.Dal.IPrinterPinterListenerInvoker, ConvertShop")]
        void OnSucc ();

    }
}
