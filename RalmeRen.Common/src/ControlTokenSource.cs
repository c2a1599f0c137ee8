/*
 * Holds the Run, Pause or Cancel state of a command, guarded by one lock that ControlToken also
 * takes. Each change sets the state, invokes the registered callbacks inside the lock, then sets
 * or resets the event that ControlToken exposes as its leave-pause wait handle. Waiters therefore
 * block while paused. Cancel is final: a later Pause or Resume throws.
 */
using System;
using System.Threading;

namespace RalmeRen.Common
{
    public class ControlTokenSource : IControlTokenSource
    {
        internal readonly object _lock = new object();

        /// <summary>
        /// The default is Run, which matches the event starting out signaled.
        /// </summary>
        private ControlState _state;
        internal readonly ManualResetEvent _canResume = new ManualResetEvent(true);
        internal Action<ControlState> _action = cs => { };

        public ControlState State { get { lock (_lock) { return _state; } } }

        public ControlToken Token { get { return new ControlToken(this); } }

        public void Cancel()
        {
            lock (_lock)
            {
                _state = ControlState.Cancel;
                _action.Invoke(_state);
                // Setting the event on cancel releases a paused waiter so it can see Cancel.
                _canResume.Set();
            }
        }

        public void Pause()
        {
            lock (_lock)
            {
                if (_state == ControlState.Cancel)
                {
                    throw new InvalidOperationException(string.Format(Resource.OperationAlreadyCancelledException, ControlState.Pause.ToString()));
                }

                _state = ControlState.Pause;
                _action.Invoke(_state);
                _canResume.Reset();
            }
        }

        public void Resume()
        {
            lock (_lock)
            {
                if (_state == ControlState.Cancel)
                {
                    throw new InvalidOperationException(string.Format(Resource.OperationAlreadyCancelledException, ControlState.Run.ToString()));
                }

                _state = ControlState.Run;
                _action.Invoke(_state);
                _canResume.Set();
            }
        }
    }
}
