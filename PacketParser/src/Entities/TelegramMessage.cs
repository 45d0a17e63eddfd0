/*
 * A serializable record of one reported exception, holding its source, version, class and function
 * names, a count and the message text.
 */
using System;

namespace PacketParser.Entities
{
    public class TelegramMessage : Serializable<TelegramMessage>
    {
        public int HashAll
        {
            get;
            set;
        }
        public ENSource Source
        {
            get;
            set;
        }
        public string Version
        {
            get;
            set;
        }
		public string ClassName { get; set; }
		public string FuncName { get; set; }
		public int Count        { get; set; }
		public string ExceptionMessage {
			// Turns "\n" and "\r\n" into "\r\n", so "a\nb\r\nc" becomes "a\r\nb\r\nc"; a null
			// message stays null.
			get {
				return this._exceptionMessage?.Replace ("\r\n", "\n").Replace ("\r", "\r\n").Replace ("\n", "\r\n");
			}
			set {
				this._exceptionMessage = value;
			}
		}
		private string _exceptionMessage = "";
    }

}
