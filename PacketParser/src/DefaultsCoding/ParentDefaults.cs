using System;

namespace PacketParser.DefaultsCoding
{
    /// <summary>
    /// Guids of the default chart of accounts: each moein and tafsil account by its code
    /// (CLSMoein9 is moein code 9), the default tafsil levels, and the default stock accounts.
    /// The Guid carries the kind (1 moein, 2 tafsil, 3 tafsil level) and the code, so one
    /// account has the same Guid on every device.
    /// </summary>
    public static class ParentDefaults
    {
        public static HesabDefault HesabDefault { get; } = new HesabDefault();

        public static class MoeinCoding
        {
            public static readonly Guid CLSMoein3 = Guid.Parse("00000001-0000-0000-0000-000000000003");
            public static readonly Guid CLSMoein4 = Guid.Parse("00000001-0000-0000-0000-000000000004");
            public static readonly Guid CLSMoein7 = Guid.Parse("00000001-0000-0000-0000-000000000007");
            public static readonly Guid CLSMoein9 = Guid.Parse("00000001-0000-0000-0000-000000000009");
            public static readonly Guid CLSMoein10 = Guid.Parse("00000001-0000-0000-0000-000000000010");
            public static readonly Guid CLSMoein11 = Guid.Parse("00000001-0000-0000-0000-000000000011");
            public static readonly Guid CLSMoein16 = Guid.Parse("00000001-0000-0000-0000-000000000016");
            public static readonly Guid CLSMoein17 = Guid.Parse("00000001-0000-0000-0000-000000000017");
            public static readonly Guid CLSMoein20 = Guid.Parse("00000001-0000-0000-0000-000000000020");
            public static readonly Guid CLSMoein21 = Guid.Parse("00000001-0000-0000-0000-000000000021");
            public static readonly Guid CLSMoein31 = Guid.Parse("00000001-0000-0000-0000-000000000031");
            public static readonly Guid CLSMoein32 = Guid.Parse("00000001-0000-0000-0000-000000000032");
            public static readonly Guid CLSMoein33 = Guid.Parse("00000001-0000-0000-0000-000000000033");
            public static readonly Guid CLSMoein49 = Guid.Parse("00000001-0000-0000-0000-000000000049");
            public static readonly Guid CLSMoein29843 = Guid.Parse("00000001-0000-0000-0000-000000029843");
            public static readonly Guid CLSMoein29976 = Guid.Parse("00000001-0000-0000-0000-000000029976");
        }

        public static class TafsilCoding
        {
            public static readonly Guid CLSTafsil29765 = Guid.Parse("00000002-0000-0000-0000-000000029765");
            public static readonly Guid CLSTafsil29766 = Guid.Parse("00000002-0000-0000-0000-000000029766");
            public static readonly Guid CLSTafsil29767 = Guid.Parse("00000002-0000-0000-0000-000000029767");
            public static readonly Guid CLSTafsil29768 = Guid.Parse("00000002-0000-0000-0000-000000029768");
            public static readonly Guid CLSTafsil29769 = Guid.Parse("00000002-0000-0000-0000-000000029769");
            public static readonly Guid CLSTafsil29770 = Guid.Parse("00000002-0000-0000-0000-000000029770");
            public static readonly Guid CLSTafsil29771 = Guid.Parse("00000002-0000-0000-0000-000000029771");
            public static readonly Guid CLSTafsil29772 = Guid.Parse("00000002-0000-0000-0000-000000029772");
            public static readonly Guid CLSTafsil29773 = Guid.Parse("00000002-0000-0000-0000-000000029773");
            public static readonly Guid CLSTafsil29774 = Guid.Parse("00000002-0000-0000-0000-000000029774");
            public static readonly Guid CLSTafsil29775 = Guid.Parse("00000002-0000-0000-0000-000000029775");
        }

        public static class TafsilLevelGuids
        {
            public static readonly Guid PersonsAndCompany = Guid.Parse("00000003-0000-0000-0000-000000000001");
            public static readonly Guid Banks = Guid.Parse("00000003-0000-0000-0000-000000000002");
            public static readonly Guid Sandooghs = Guid.Parse("00000003-0000-0000-0000-000000000003");
            public static readonly Guid Hazineha = Guid.Parse("00000003-0000-0000-0000-000000000004");
            public static readonly Guid Bardashts = Guid.Parse("00000003-0000-0000-0000-000000000005");
            public static readonly Guid Others = Guid.Parse("00000003-0000-0000-0000-000000000006");
        }
    }
}
