/*
 * Hands a push action straight to an injected command and returns that command's response files
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalmeRen.Common;
using RalmeRen.Common.Lang;
using RalmeRen.Common.Model;
using RalmeRen.Transfer.Model;

namespace RalmeRen.Transfer
{
    class WriteTransferCommand : ICommand<PushAction<Unit>>
    {
        private readonly log4net.ILog _log;
        private readonly ICommand<PushAction<Unit>> _mainCommand;

        /// <summary>
        /// mainCommand is resolved through the WhenInjectedInto binding to the generic push
        /// TransferCommand.
        /// </summary>
        public WriteTransferCommand(log4net.ILog log, ICommand<PushAction<Unit>> mainCommand)
        {
            _log = log;
            _mainCommand = mainCommand;
        }

        /// <summary>
        /// Since this method is async, any exception the inner Run throws, even one thrown before
        /// it returns a task, such as on cancellation, reaches the caller as a faulted task.
        /// </summary>
        public async Task<IEnumerable<ResponseFile>> Run(PushAction<Unit> action, ControlToken controlToken, IProgressService progressService)
        {
            return await _mainCommand.Run(action, controlToken, progressService);
        }
    }
}
