/*
 * Runs one transfer action on a BackgroundWorker. The worker splits the files into batches of up
 * to 1000, starts a broker job for each batch and polls that job until it leaves InProgress. Run
 * blocks the caller and checks once a second whether the worker has finished or the ControlToken
 * has left Run. On cancel it asks the worker to stop, wakes the polling wait through a shared
 * event, and waits for the completion handler. That handler wraps worker errors into a field that
 * Run rethrows, or it cancels the current broker job. A held CloseLock is released on every exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SpectraLogic.SpectraRioBrokerClient.Model;
using RalmeRen.Api;
using RalmeRen.Common;
using RalmeRen.Common.Lang;
using RalmeRen.Common.Model;
using RalmeRen.Configuration.Common;
using RalmeRen.Transfer.Model;
using RalmeRen.DotNet;

namespace RalmeRen.Transfer
{
    class TransferCommand<TAction, TFile> : ICommand<TAction> where TAction : TransferAction<Unit, TFile> where TFile : Common.Model.File
    {
        private readonly log4net.ILog _log;
        private readonly ISpectraRioBrokerJobStarter<TAction, TFile> _jobStarter;
        private readonly ISpectraRioBrokerInterfaces _spectraRioBrokerInterfaces;
        /// <summary>
        /// Replaced by the worker for each new broker job, so the completion handler cancels the
        /// job that was started last.
        /// </summary>
        private ISpectraRioBrokerJobUtils _spectraRioBrokerJobUtils;
        /// <summary>
        /// Seconds between status checks, read once from the broker arguments at construction.
        /// </summary>
        private readonly int POLLING_INTERVAL;
        /// <summary>
        /// Written by the completion handler and read by Run only after _workerCompleted is set.
        /// Run clears it at start.
        /// </summary>
        private Exception _workerException;
        /// <summary>
        /// Set when Worker_RunWorkerCompleted has run. IsBusy turns false before that handler
        /// runs, so Run waits on this before it reads _workerException.
        /// </summary>
        private readonly ManualResetEvent _workerCompleted = new ManualResetEvent(false);
        /// <summary>
        /// Maximum number of files per broker job. It is also the divisor in GetNumberOfRioJobs.
        /// </summary>
        private readonly int RIO_MAX_JOB_FILE_SIZE = 1000;
        /// <summary>
        /// Static, so one event is shared by every instance of the same closed generic type.
        /// Setting it ends the worker's current polling wait at once.
        /// </summary>
        private static readonly ManualResetEvent _cancelRequested = new ManualResetEvent(false);

        public TransferCommand(log4net.ILog log, ISpectraRioBrokerJobStarter<TAction, TFile> jobStarter, IResource<ISpectraRioBrokerInterfaces> resource)
        {
            _log = log;
            _jobStarter = jobStarter;
            // The broker interfaces are fetched once here, so every Run on this instance uses the
            // same ones.
            _spectraRioBrokerInterfaces = resource.GetResource();
            POLLING_INTERVAL = _spectraRioBrokerInterfaces.ArgumentsInfo.PollingInterval;
        }

        public Task<IEnumerable<ResponseFile>> Run(TAction action, ControlToken controlToken, IProgressService progressService)
        {
            // A Cancel already set fails fast, before any worker starts. Other non-Run states are
            // caught later through the token.
            if (controlToken.State == ControlState.Cancel)
            {
                _log.InfoFormat(Resource.LogCancelAvidJob, action.JobId);
                throw new ArchiveProviderException(string.Format(Resource.JobCancelledByUserException, action.JobId), Error.Cancel);
            }
            // Clears state from an earlier run, so a later Run on the same instance does not see
            // the earlier result or a stale cancel signal.
            _workerException = null;
            _workerCompleted.Reset();
            _cancelRequested.Reset();
            var cancellationTokenFactory = BuildCancellationTokenFactory(controlToken);
            // The factory is called once. Its registered callback cancels the newest source, which
            // is this token's source, so later state changes still reach it.
            var cancellationToken = cancellationTokenFactory();
            _log.InfoFormat(Resource.LogCreateSpectraRioBrokerJobStart, action.JobId);
            var backgroundWorker = new System.ComponentModel.BackgroundWorker() { WorkerSupportsCancellation = true };
            backgroundWorker.DoWork += Worker_DoWork;
            backgroundWorker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            // Action and progress service travel as an object array that Worker_DoWork unpacks by
            // position 0 and 1.
            backgroundWorker.RunWorkerAsync(new object[] { action, progressService });

            try
            {
                // Checks once a second. The loop ends when the completion handler sets
                // _workerCompleted, not when IsBusy turns false.
                do
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        // CancelAsync only raises CancellationPending, which the worker reads
                        // before each status check. Setting _cancelRequested cuts short its wait
                        // of up to POLLING_INTERVAL seconds.
                        backgroundWorker.CancelAsync();
                        _cancelRequested.Set();
                        // Waits until the completion handler has run, so the broker job is
                        // cancelled, if the worker stopped on the cancel, before the exception
                        // leaves Run.
                        while (!_workerCompleted.WaitOne(0))
                        {
                            Thread.Sleep(500);
                        }
                        throw new ArchiveProviderException(string.Format(Resource.JobCancelledByUserException, action.JobId), Error.Cancel);
                    }
                    Thread.Sleep(1000);
                } while (!_workerCompleted.WaitOne(0));

                // The completion handler built this exception with the original worker error as
                // its inner exception.
                if (_workerException != null)
                {
                    throw _workerException;
                }

                // Reached only when the worker ended without error and the token was never
                // cancelled. The work is already done, so the task is returned already completed.
                return Task.FromResult(_jobStarter.GetResponseFiles(action));
            }
            finally
            {
                // Runs on success, error and cancel alike, and releases CloseLock only when it is
                // held.
                if (CloseLock.IsHeld())
                {
                    _log.DebugFormat("Released CloseLock");
                    CloseLock.ReleaseLock();
                }
            }
        }

        /// <summary>
        /// Turns ControlToken state changes into a CancellationToken. Any state other than Run
        /// counts as cancel.
        /// </summary>
        private static Func<CancellationToken> BuildCancellationTokenFactory(ControlToken controlToken)
        {
            var cancellationTokenSourceLock = new object();

            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            // The callback reads the captured variable, so after a swap it cancels the newest
            // source, not the first one.
            controlToken.Register(state =>
            {
                if (state != ControlState.Run)
                {
                    lock (cancellationTokenSourceLock)
                    {
                        cancellationTokenSource.Cancel();
                    }
                }
            });

            // Each call swaps in a new source and cancels it at once if the state is no longer
            // Run. The lock keeps that swap from racing the callback.
            return () =>
            {
                lock (cancellationTokenSourceLock)
                {
                    cancellationTokenSource = new CancellationTokenSource();
                    // Covers a state change that happened before the swap, because the callback
                    // could only have cancelled the old source.
                    if (controlToken.State != ControlState.Run)
                    {
                        cancellationTokenSource.Cancel();
                    }
                    return cancellationTokenSource.Token;
                }
            };
        }

        /// <summary>
        /// DoWork ends in one of three ways: error, cancel or normal completion. In each case
        /// _workerCompleted is set last, so Run reads the final _workerException.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Validation errors get a message that lists each field error. Any other error
                // keeps its own message.
                if (e.Error is SpectraLogic.SpectraRioBrokerClient.Exceptions.ValidationException validationException)
                {
                    var validationErrorMessage = GetValidationErrorMessage(validationException);
                    _workerException = new ArchiveProviderException(validationErrorMessage ?? string.Empty, Error.Unknown, e.Error);
                }
                else
                {
                    _workerException = new ArchiveProviderException(e.Error.Message, Error.Unknown, e.Error);
                }
            }
            else if (e.Cancelled)
            {
                _log.Debug("Worker got cancel request");
                // Cancels the broker job that was running when the worker stopped on the cancel
                // request.
                _spectraRioBrokerJobUtils.Cancel();
            }
            else
            {
                _log.Debug("Worker_RunWorkerCompleted");
            }
            _workerCompleted.Set();
        }

        /// <summary>
        /// Builds the exception message line, then one parenthesised line for each validation
        /// error.
        /// </summary>
        private string GetValidationErrorMessage(SpectraLogic.SpectraRioBrokerClient.Exceptions.ValidationException ex)
        {
            var sb = new StringBuilder();
            sb.AppendLine(ex.Message);
            foreach (var validationError in ex.ValidationErrors)
            {
                sb.AppendLine($"({validationError.FieldName}, {validationError.ErrorType}, {validationError.FieldName})");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Ceiling division by the batch size: 1000 files gives 1, 1001 gives 2, and 0 gives 0.
        /// </summary>
        private int GetNumberOfRioJobs(int numberOfFiles)
        {
            var batchCount = numberOfFiles / RIO_MAX_JOB_FILE_SIZE;
            return (numberOfFiles % RIO_MAX_JOB_FILE_SIZE == 0) ? batchCount : batchCount + 1;
        }

        private void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            var action = (TAction)((object[])e.Argument)[0];
            var progressService = (IProgressService)((object[])e.Argument)[1];
            // The number of jobs is set before any job starts. Files is enumerated here and again
            // for batching.
            progressService.SetNumberOfJobs(GetNumberOfRioJobs(action.Files.Count()));
            action.Files.AsBatches(RIO_MAX_JOB_FILE_SIZE).ForEachAction(files =>
            {
                var job = _jobStarter.StartJob(_spectraRioBrokerInterfaces, action, files);
                // Progress is reset for each job, using that job's total bytes and file count.
                progressService.Init(job.TotalSizeInBytes, job.NumberOfFiles);
                // Kept in a field so the completion handler can cancel this job.
                _spectraRioBrokerJobUtils = new SpectraRioBrokerJobUtils(_spectraRioBrokerInterfaces, job);

                IJob spectraRioBrokerCheckedJob;
                while (true)
                {
                    // Cancel is seen only here, between status checks. e.Cancel makes the
                    // completion handler report Cancelled.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    spectraRioBrokerCheckedJob = _spectraRioBrokerJobUtils.Check(progressService);
                    _log.Debug($"SpectraRioBroker job {spectraRioBrokerCheckedJob.JobId} status is {spectraRioBrokerCheckedJob.Status}. Next polling in {POLLING_INTERVAL} seconds.");

                    // Any status other than InProgress ends polling, whether the job succeeded or
                    // failed.
                    if (spectraRioBrokerCheckedJob.Status.Status != JobStatusEnum.InProgress)
                    {
                        break;
                    }
                    // Sleeps POLLING_INTERVAL seconds unless _cancelRequested is set, which wakes
                    // it at once for the cancel check.
                    _cancelRequested.WaitOne(TimeSpan.FromSeconds(POLLING_INTERVAL));
                }

                // Failed and Completed_With_Errors end the worker with an exception that the
                // completion handler wraps. Other final statuses count as done.
                if (spectraRioBrokerCheckedJob.Status.Status == JobStatusEnum.Failed ||
                    spectraRioBrokerCheckedJob.Status.Status == JobStatusEnum.Completed_With_Errors)
                {
                    throw new Exception(GetFormattedErrorMessage(spectraRioBrokerCheckedJob));
                }

                progressService.JobCompleted();
            });
        }

        /// <summary>
        /// A header line with the job id, status message and status, then one line for each file
        /// whose status is not exactly "Completed". Media errors get a rewritten message.
        /// </summary>
        private string GetFormattedErrorMessage(IJob spectraRioBrokerCheckedJob)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"SpectraRioBroker job {spectraRioBrokerCheckedJob.JobId} failed. ({spectraRioBrokerCheckedJob.Status.Message}, {spectraRioBrokerCheckedJob.Status.Status})");
            foreach (var spectraRioBrokerFile in spectraRioBrokerCheckedJob.Files.Where(f => f.Status != "Completed"))
            {
                if (IsMediaError(spectraRioBrokerFile.StatusMessage))
                {
                    sb.AppendLine($"({spectraRioBrokerFile.Name}, {spectraRioBrokerFile.Status}, {GetMediaErrorMessage(spectraRioBrokerFile.StatusMessage)})");
                }
                else
                {
                    sb.AppendLine($"({spectraRioBrokerFile.Name}, {spectraRioBrokerFile.Status}, {spectraRioBrokerFile.StatusMessage})");
                }
            }
            return sb.ToString();
        }

        private string GetMediaErrorMessage(string statusMessage)
        {
            var barcodesOrDisksName = GetBarcodesOrDisksNameFromErrorMessage(statusMessage);
            var sb = new StringBuilder();
            sb.Append("Some of the data requested is offline and must first be brought online. Online [");
            sb.Append(String.Join(",", barcodesOrDisksName));
            sb.Append("]");
            return sb.ToString();
        }

        private IEnumerable<string> GetBarcodesOrDisksNameFromErrorMessage(string statusMessage)
        {
            // Takes the text from the last "[" on, strips spaces and brackets, and splits on
            // commas, so "x [A1, B2]" gives A1 and B2, shown as "Online [A1,B2]". With no "["
            // present, LastIndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
            return statusMessage.Substring(statusMessage.LastIndexOf("[")).Replace(" ", "").Replace("[", "").Replace("]", "").Split(',');
        }

        private bool IsMediaError(string statusMessage)
        {
            // A case-insensitive substring match, done by lowering the message first.
            return statusMessage.ToLower().Contains("mediaonliningrequired");
        }
    }
}
