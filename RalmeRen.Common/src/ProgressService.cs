/*
 * Keeps all the state of one command run and serves it through three interfaces. The command
 * writes totals and progress through IProgressService, the runner records the final result or
 * error through IResultService, and pollers read a Status snapshot through IStatusService. Mutable
 * state is read and written under one lock, so writers on the command's thread and readers on
 * caller threads see consistent values. The run state in a snapshot is derived: an error message
 * or a stored result overrides the control token's state.
 */
using System;
using RalmeRen.Api;
using log4net;
using log4net.Config;

namespace RalmeRen.Common
{
    internal class ProgressService : IProgressService, IStatusService, IResultService
    {
        private readonly object _lock = new object();
        private readonly ControlToken _controlToken;
        private long _totalBytes;
        private int _filesTransferred;
        private int _totalFiles;
        private int _jobNumber = 1;
        private double _progress;
        private int _completed;
        private int _numberOfJobs;
        /// <summary>
        /// Starts as Success, so status reads made before any Error report success.
        /// </summary>
        private ErrorType _errorType = ErrorType.Success;
        private Api.Error _error;
        private ArraySegment<byte> _result;
        private readonly ILog _log;

        public ProgressService(ILog log, ControlToken controlToken)
        {
            _log = log;
            _controlToken = controlToken;
        }

        /// <summary>
        /// Status shows the byte total as kilobytes; the file total reaches only the debug log.
        /// </summary>
        public void Init(long bytes, int files)
        {
            lock (_lock)
            {
                _totalBytes = bytes;
                _totalFiles = files;
            }
        }

        public void SetNumberOfJobs(int numberOfJobs)
        {
            lock (_lock)
            {
                _numberOfJobs = numberOfJobs;
            }
        }

        public void UpdateJobNumber(int jobNumber)
        {
            lock (_lock)
            {
                _jobNumber = jobNumber;
            }
        }

        public void JobCompleted()
        {
            lock (_lock)
            {
                // Advances the job number but never past the last job, while completed keeps
                // counting. The finished job's progress is now in completed, so it restarts at 0.
                if (_jobNumber + 1 <= _numberOfJobs)
                {
                    _jobNumber += 1;
                }
                _completed += 1;
                _progress = 0;
            }
        }

        public void UpdateProgress(int fileCount, double progress)
        {
            lock (_lock)
            {
                // Both values replace the earlier ones rather than adding to them.
                _filesTransferred = fileCount;
                _progress = progress;
            }
        }

        public void Error(Api.Error error, ErrorType errorType, string message)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat(Resource.LogProgressServiceError, error, errorType, message);
            }
            // Each call overwrites any earlier error, type and message.
            lock (_lock)
            {
                _error = error;
                _errorType = errorType;
                LastErrorMessage = message;
            }
        }

        public void Finish(ArraySegment<byte> result)
        {
            // A default segment, with a null array, is the "no result" marker that Result and
            // RunState check, so it cannot be stored as a result.
            if (result == default(ArraySegment<byte>))
            {
                throw new ArgumentNullException("result");
            }
            
            lock (_lock)
            {
                _result = result;
            }
        }

        private int CalcPercentCompleted()
        {
            // Adds completed jobs to the fraction done of the current job and divides by the job
            // count. With 4 jobs, 1 completed and progress 0.5, this is 100 * (1.5 / 4) = 37.5,
            // which Convert.ToInt32 rounds to even, giving 38. With no job count set it reports 0
            // instead of dividing by zero.
            return _numberOfJobs == 0 ? 0 : Convert.ToInt32(100 * ((_completed + _progress) / _numberOfJobs));
        }

        public Status Status
        {
            get
            {
                lock (_lock)
                {
                    // RunState, called below, takes the same lock again, which a Monitor allows on
                    // the thread that already holds it.
                    var status = new Status()
                    {
                        Code = _error,
                        ErrorType = _errorType,
                        TotalKBytesToXfer = _totalBytes / 1024,
                        KBytesXferred = 0,
                        NumFilesXfer = _filesTransferred,
                        PercentXferComplete = CalcPercentCompleted(),
                        State = RunState()
                    };

                    if (_log.IsDebugEnabled)
                    {
                        _log.DebugFormat(Resource.LogProgressServiceStatus, status.Code, status.ErrorType, _numberOfJobs, _jobNumber, status.TotalKBytesToXfer, status.NumFilesXfer, _totalFiles, status.State, LastErrorMessage);
                    }
                    
                    return status;
                }
            }
        }

        public ArraySegment<byte> Result
        {
            get
            {
                lock (_lock)
                {
                    // Throws until Finish has run, including after a failed or cancelled run. A
                    // Finish run state means this read succeeds.
                    if (_result == default(ArraySegment<byte>))
                    {
                        throw new InvalidOperationException(Resource.ResultNotSetException);
                    }

                    return _result;
                }
            }
        }

        public string LastErrorMessage { get; private set; }

        private RunState RunState()
        {
            bool hasError;
            bool hasResult;

            lock (_lock)
            {
                hasError = LastErrorMessage != null;
                hasResult = _result != default(ArraySegment<byte>);
            }

            // An error message wins over a result, and both win over the control state. A cancel
            // with a null message therefore reads as Cancel, not Failed.
            if (hasError)
            {
                return Api.RunState.Failed;
            }
            if (hasResult)
            {
                return Api.RunState.Finish;
            }

            switch (_controlToken.State)
            {
                case ControlState.Run:
                    return Api.RunState.Run;
                case ControlState.Pause:
                    return Api.RunState.Pause;
                case ControlState.Cancel:
                    return Api.RunState.Cancel;
                default:
                    // Reached only for a ControlState value outside its three declared members.
                    throw new NotSupportedException();
            }
        }
    }
}
