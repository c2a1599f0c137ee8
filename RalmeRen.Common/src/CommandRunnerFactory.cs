/*
 * Delegate that yields a command runner for an action type.
 */
using RalmeRen.Api;

namespace RalmeRen.Common
{
    internal delegate ICommandRunner CommandRunnerFactory(ActionType actionType);
}
