/*
 * Three script run outcomes; NotExecuted is 0, so it is the default value of an unset field.
 */
using System;

namespace IXRIVAN.Enum
{
    enum ScriptExecutionStatus
    {
        NotExecuted,
        ExecuteSuccessful,
        ExecuteFailed
    }
}
