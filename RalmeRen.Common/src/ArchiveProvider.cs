/*
 * Exposes the provider operations over one command runner. Open asks the injected factory for a
 * runner that matches the action type. After that, Action starts the runner on an XML request, and
 * Pause, Resume and Cancel go to its control token source. GetStatus, GetResult and GetLastError
 * read its status service. Every call after Open passes through the two WithCommandRunner helpers,
 * which share one lock with Open. Close clears the runner so that Open may be called again.
 */
using System;
using RalmeRen.Api;
using log4net;

namespace RalmeRen.Common
{
    /// <summary>
    /// Holds at most one open runner; every call except Open needs that runner, or it throws
    /// NoTransaction.
    /// </summary>
    internal class ArchiveProvider : IArchiveProvider
    {
        private readonly CommandRunnerFactory _commandRunnerFactory;
        private readonly object _lock = new object();
        private readonly ILog _log;
        private ICommandRunner _commandRunner;
        
        public ArchiveProvider(ILog log, CommandRunnerFactory commandRunnerFactory)
        {
            _log = log;
            _commandRunnerFactory = commandRunnerFactory;
        }

        public void Open(ActionType actionType)
        {
            if (_log.IsDebugEnabled)
            {
                _log.DebugFormat(Resource.LogActionOnProviderOpen, actionType.ToString());
            }
            lock (_lock)
            {
                if (_commandRunner != null)
                {
                    // A second Open without a Close fails with AlreadyOpened and leaves the
                    // existing runner in place.
                    throw new ArchiveProviderException(Resource.ArchiveProviderAlreadyOpenedException, Api.Error.AlreadyOpened);
                }
                _commandRunner = _commandRunnerFactory(actionType);
            }
        }

        public void Close()
        {
            // Only the reference is dropped; nothing on the runner is called. Because it goes
            // through the helper, Close throws NoTransaction when nothing is open.
            WithCommandRunner<ICommandRunner>(cr => { _commandRunner = null; return null; });
        }

        public void Pause()
        {
            WithCommandRunner(cr => cr.ControlTokenSource.Pause());
        }

        public void Resume()
        {
            WithCommandRunner(cr => cr.ControlTokenSource.Resume());
        }

        public void Cancel()
        {
            WithCommandRunner(cr => cr.ControlTokenSource.Cancel());
        }

        public void Action(ArraySegment<byte> xml)
        {
            // The Task from Run is not awaited, so Action returns while the command may still be
            // running. Its outcome is read later through GetStatus, GetResult and GetLastError.
            WithCommandRunner(cr => cr.Run(xml));
        }

        public Status GetStatus()
        {
            return WithCommandRunner(cr => cr.StatusService.Status);
        }

        public ArraySegment<byte> GetResult()
        {
            return WithCommandRunner(cr => cr.StatusService.Result);
        }

        public string GetLastError()
        {
            return WithCommandRunner(cr => cr.StatusService.LastErrorMessage);
        }

        private void WithCommandRunner(Action<ICommandRunner> action)
        {
            lock (_lock)
            {
                if (_commandRunner == null)
                {
                    throw new ArchiveProviderException(Resource.NoTransactionException, Api.Error.NoTransaction);
                }

                action(_commandRunner);
            }
        }

        private T WithCommandRunner<T>(Func<ICommandRunner, T> func)
        {
            lock (_lock)
            {
                if (_commandRunner == null)
                {
                    throw new ArchiveProviderException(Resource.NoTransactionException, Api.Error.NoTransaction);
                }

                return func(_commandRunner);
            }
        }
    }
}
