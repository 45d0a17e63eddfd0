/*
 * Records one change of state with who made it (UserId), when (DateM), the old and new state
 * codes, a description, an optional referred user and a priority. Each one- or two-letter property
 * reads and writes the same storage as its long-named partner, so both names always show the same
 * value.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebErrorStateChanges
    {
        public EnPriority Priority { get; set; } = EnPriority.Normal;
        public DateTime DateM { get; set; }
        public int UserId { get; set; }
        public short OldState { get; set; }
        public short NewState { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// اگر اضافه کردن کاربری در دستور دخالت داشته باشد، توسط این متغیر تکمیل می گردد
        /// </summary>
        public int? ReferedUser { get; set; }



        /// <summary>
        /// D is backed by DateM, so setting D changes DateM; D1 is the alias of Description, not of
        /// DateM.
        /// </summary>
        public DateTime D { get => DateM; set => DateM = value; }

        public int U { get => UserId; set => UserId = value; }

        public short O { get => OldState; set => OldState = value; }

        public short N { get => NewState; set => NewState = value; }

        public string D1 { get => Description; set => Description = value; }

        public int? R { get => ReferedUser; set => ReferedUser = value; }
        /// <summary>
        /// The declared default of Normal matches the initializer on Priority, so a new object
        /// already holds this value.
        /// </summary>
        [DefaultValue(EnPriority.Normal)]
        public EnPriority P { get => Priority; set => Priority = value; }
    }
}
