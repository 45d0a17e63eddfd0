using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']"
	[Register ("com/jalrera/dal/IComm", "", "Com.Jalrera.Dal.ICommInvoker")]
	public interface IComm : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']/method[@name='getConnectStatus' and count(parameter)=0]"
		CommEConnectStatus ConnectStatus { [Register ("getConnectStatus", "()Lcom/jalrera/dal/IComm$EConnectStatus;", "GetGetConnectStatusHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']/method[@name='getConnectTimeout' and count(parameter)=0]"
		int ConnectTimeout { [Register ("getConnectTimeout", "()I", "GetGetConnectTimeoutHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")] get; [Register ("setConnectTimeout", "(I)V", "GetSetConnectTimeout_IHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']/method[@name='getRecvTimeout' and count(parameter)=0]"
		int RecvTimeout { [Register ("getRecvTimeout", "()I", "GetGetRecvTimeoutHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")] get; [Register ("setRecvTimeout", "(I)V", "GetSetRecvTimeout_IHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']/method[@name='getSendTimeout' and count(parameter)=0]"
		int SendTimeout { [Register ("getSendTimeout", "()I", "GetGetSendTimeoutHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")] get; [Register ("setSendTimeout", "(I)V", "GetSetSendTimeout_IHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']/method[@name='cancelRecv' and count(parameter)=0]"
		[Register ("cancelRecv", "()V", "GetCancelRecvHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")]
		void CancelRecv ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()V", "GetConnectHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")]
		void Connect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")]
		void Disconnect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']/method[@name='recv' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("recv", "(I)[B", "GetRecv_IHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")]
		byte[] Recv (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']/method[@name='recvNonBlocking' and count(parameter)=0]"
		[Register ("recvNonBlocking", "()[B", "GetRecvNonBlockingHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")]
		byte[] RecvNonBlocking ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")]
		void Reset ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IComm']/method[@name='send' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("send", "([B)V", "GetSend_arrayBHandler:Com.Jalrera.Dal.ICommInvoker, FentaNix")]
		void Send (byte[] p0);

	}
}
