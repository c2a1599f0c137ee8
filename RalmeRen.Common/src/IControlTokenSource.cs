/*
 * The states a command can be in, and the contract for changing and reading them.
 */
namespace RalmeRen.Common
{
    public enum ControlState
    {
        Run,
        Pause,
        Cancel
    } 
    
    public interface IControlTokenSource
    {
        ControlState State { get; }
        ControlToken Token { get; }
        void Cancel();
        void Pause();
        void Resume();
    }
}
