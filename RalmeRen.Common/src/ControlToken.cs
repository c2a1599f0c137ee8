using System;
using System.Threading;

namespace RalmeRen.Common
{
    /// <summary>
    /// Lightweight view over a ControlTokenSource; copies share the same source, so state changes
    /// are seen by every holder.
    /// </summary>
    public struct ControlToken
    {
        private readonly ControlTokenSource _controlTokenSource;

        internal ControlToken(ControlTokenSource controlTokenSource)
        {
            _controlTokenSource = controlTokenSource;
        }

        public ControlState State { get { return _controlTokenSource.State; } }

        /// <summary>
        /// Reset while paused, set on run or cancel; waiting on it blocks a worker until it may
        /// continue.
        /// </summary>
        public WaitHandle LeavePauseWaitHandle { get { return _controlTokenSource._canResume; } }

        public void Register(Action<ControlState> action)
        {
            // Callbacks are chained onto the source under its lock, and run inside it on every
            // state change.
            lock (_controlTokenSource._lock)
            {
                _controlTokenSource._action += action;
            }
        }
    }
}
