/*
 * Holds fixed Guid identifiers as public instance fields on two classes. The values are parsed
 * from literal strings each time an instance is constructed, so a caller must create an instance
 * to read them.
 */
using System;

namespace PacketParser.DefaultsCoding
{
    /// <summary>
    /// Eight Guids in Tafsil and Moein sets, each with a debit and a credit value for both Kosorat
    /// and Ezafat.
    /// </summary>
    public class HesabDefault
    {
        /// <summary>
        /// Guid.Parse throws FormatException on a malformed literal, so any such literal would make
        /// construction fail.
        /// </summary>
        public Guid KosoratDebitTafsilGuid = Guid.Parse("4ae617b1-7936-4bf4-9738-2e212de2c19e");
        public Guid kosoratCreditTafsilGuid = Guid.Parse("c76103d2-a3cb-4689-807c-2283a1209f03");
        public Guid EzafatDebitTafsilGuid = Guid.Parse("cf2c4b2a-1f09-424e-84d4-163353276ed9");
        public Guid EzafatCreditTafsilGuid = Guid.Parse("5b9b6e5b-f281-4659-aae9-c23b0f91da70");
        public Guid KosoratDebitMoeinGuid = Guid.Parse("b7b58980-13c2-4cac-b10c-d238b549490a");
        public Guid kosoratCreditMoeinGuid = Guid.Parse("1f184673-9013-4dba-9058-128bde198b7f");
        public Guid EzafatDebitMoeinGuid = Guid.Parse("d39c4a49-e56d-4434-acf8-ef58ee4d05ff");
        public Guid EzafatCreditMoeinGuid = Guid.Parse("1ae46a4f-fdd5-4ab4-bcc5-e55d69b7bc34");

    }

    /// <summary>
    /// The fields are public and not readonly, so a caller can overwrite one on its own instance
    /// without changing other instances.
    /// </summary>
    public class HesabTypeDefults
    {

        public Guid Darayi = Guid.Parse("ae8ae7f6-1c10-41c8-8e49-2f828a0eb78f");
        public Guid Bedehi = Guid.Parse("72186d97-5a74-490d-a379-ff45948cb4a2");
        public Guid Sarmaye = Guid.Parse("e14b72ae-b29d-402c-b710-bebad6f39970");
        public Guid HesabhayeSoodoZiani = Guid.Parse("ed6566ab-12a0-46ec-b1f4-409446798b8f");
        public Guid HesabHayeEntezami = Guid.Parse("048190e8-f37b-464b-a15a-4d035195b2f4");
    }
}
