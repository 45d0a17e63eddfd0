using System;

namespace SignalRCoreConnectionCore
{
	/// <summary>
	/// Event payload holding the symmetric key and IV as raw bytes; both are settable and may be
	/// null.
	/// </summary>
	class KeyEventArgs : EventArgs
	{
		/// <summary>
		/// Symmetric key for encryption as byte array
		/// </summary>
		public byte[] SymmetricKey { get; set; }
		/// <summary>
		/// Symmetric IV for encryption as byte array
		/// </summary>
		public byte[] SymmetricIv { get; set; }
	}
}
