/*
 * Contract for running one raw XML request and exposing its status and control source.
 */
using System;
using System.Threading.Tasks;

namespace RalmeRen.Common
{
    public interface ICommandRunner
    {
        IStatusService StatusService { get; }
        IControlTokenSource ControlTokenSource { get; }

        Task Run(ArraySegment<byte> input);
    }
}
