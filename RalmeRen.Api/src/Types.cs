/*
 * Enumerations shared by the archive provider API: run states reported in Status, the action
 * chosen at Open, error codes, and error severities.
 */
namespace RalmeRen.Api
{
    public enum RunState
    {
        Idle,
        Run,
        Pause,
        Unknown,
        Cancel,
        Finish,
        None,
        Failed
    }

    public enum ActionType
    {
        Push,
        Pull,
        Remove,
        Iterate
    }

    public enum Error
    {
        /// <summary>
        /// NoError is pinned to zero, so a default Error value means no error; later members count
        /// up from it.
        /// </summary>
        NoError = 0,
        Unimplemented,
        Cancel,
        Network,
        InternalError,
        InvalidXML,
        DiskFull,
        NotSuspended,
        NotRunning,
        MissingFile,
        NoTransaction,
        IterationFinished,
        SessionFailed,
        PartialTransfer,
        VendorFailedToStart,
        VendorTerminated,
        BufferTooSmall,
        NotInitialized,
        AccessDenied,
        SharingViolation,
        SpectraRioBrokerJobFailed,
        AlreadyOpened,
        Failure,
        Unknown
    }

    public enum ErrorType
    {
        Success,
        Info,
        Warning,
        Severe,
        Fatal,
        Unknown
    }
}
