namespace PacketParser.Entities
{
    /// <summary>
    /// Kind of an entry added to a ReturnedSaveFuncInfo.
    /// </summary>
    public enum ReturnedState : short
    {
        Error = 0,
        Warning,
        Fail,
        Failed,
        Cancel,
        ProblemState,
        RepeateForUser,
        ObjectNull,
        E2001,
        Critical_Error,
        NotSent,
        HasContent,
        UnsuccessSave,
        SavingError,
        Exception2,
        BlankValidation,
        Value,
    }

    public enum ResponseStatus : short
    {
        Ok = 0,
        Success,
        SystemError,
        Exception,
        OK = Ok,
    }

    /// <summary>
    /// Answer of the web api to a temporary customer commit.
    /// </summary>
    public enum CusTmpCmtRsp : short
    {
        TimeOut = 0,
        Exception,
        Dense,
    }

    public enum ReadStatus : short
    {
    }

    public enum SyncStatus : short
    {
        NotConfigured = 0,
    }

    public enum BackupState : short
    {
    }

    public enum BackupType : short
    {
        Period = 0,
        Days,
    }

    /// <summary>
    /// Order in which the buffer sends queued packets; HIGH is High.
    /// </summary>
    public enum Priority : short
    {
        Low = 0,
        Normal,
        Medium,
        High,
        VeryHigh,
        HIGH = High,
    }
}
