namespace PacketParser.Access
{
    // ReSharper disable InconsistentNaming
    

    // ReSharper disable once InconsistentNaming
    internal enum UserAccChanges : short
    {
        /// <summary>
        /// The values begin at 1, so zero, the default of an unset field, is not a member.
        /// </summary>
        None = 1,
        Product = 2
    }
}
