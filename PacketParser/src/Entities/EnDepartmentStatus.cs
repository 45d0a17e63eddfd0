namespace PacketParser.Entities
{
    /// <summary>
    /// Verified is 0 and therefore the default value.
    /// </summary>
    public enum EnDepartmentStatus : short
    {
        Verified = 0,
        NotVerified = 1,
        // Used by callers; numbered after the existing members.
        New = 2,
    }
}
