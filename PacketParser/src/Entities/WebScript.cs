/*
 * Holds one stored script with its creation time, enabled flag, last run time, next run time, run
 * output and run status. Every stored property except Id has an alias (A1–A9, B1) whose getter and
 * setter go straight to it, so both names always hold the same value. New instances start enabled,
 * with creation and next-run times set to the current time, empty texts and a fresh Guid.
 */
using System;
using System.ComponentModel;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities {
	/// <summary>
	/// Description of WebScript.
	/// </summary>
	[Serializable]
	public class WebScript : Serializable<WebScript>, IScript, IHasGuid {
		public int Id { get; set; }
		
		/// <summary>
		/// اسکریپت
		/// </summary>
		public string Script { get; set; }
		public string A1 {
			get { return Script; }
			set { Script = value; }
		}
		
		/// <summary>
		/// زمان ایجاد
		/// </summary>
		public DateTime DateM { get; set; } = DateTime.Now;
		public DateTime A2 {
			get { return DateM; }
			set { DateM = value; }
		}
		
		/// <summary>
		/// وضعیت
		/// </summary>
		[DefaultValue(true)]
		public bool Status { get; set; } = true;
		/// <summary>
		/// The DefaultValue(true) matches Status's initializer, so a fresh object already carries
		/// the declared default.
		/// </summary>
		[DefaultValue(true)]
		public bool A3 {
			get { return Status; }
			set { Status = value; }
		}
		
		/// <summary>
		/// زمان آخرین اجرا
		/// </summary>
		public DateTime? ExecTime { get;  set; }
		/// <summary>
		/// Nullable alias for ExecTime, which stays null until a run time is assigned.
		/// </summary>
		public DateTime? A4 {
			get { return ExecTime; }
			set { ExecTime = value; }
		}
		
		/// <summary>
		/// زمان بعدی
		/// </summary>
		public DateTime NextTime { get; set; } = DateTime.Now;
		public DateTime A5 {
			get { return NextTime; }
			set { NextTime = value; }
		}
		
		/// <summary>
		/// توضیحات کاربر
		/// </summary>
		public string Description { get; set; } = "";
		public string A6 {
			get { return Description; }
			set { Description = value; }
		}
		
		/// <summary>
		/// خروجی برنامه
		/// </summary>
		public string ExecDesc { get; set; } = "";
		public string A7 {
			get { return ExecDesc; }
			set { ExecDesc = value; }
		}
		
		/// <summary>
		/// وضعیت اجرا
		/// </summary>
		public int ExecSt { get; set; }
		public int A8 {
			get { return ExecSt; }
			set { ExecSt = value; }
		}

		public DateTime Modified { get; set; }
		public DateTime A9 {
			get { return Modified; }
			set { Modified = value; }
		}
		/// <summary>
		/// Alias for Guid, so assigning either one replaces the identifier that IHasGuid exposes.
		/// </summary>
		public Guid B1 {
			get { return Guid; }
			set { Guid = value; }
		}

		public Guid Guid { get; set; } = Guid.NewGuid();
	}
}
