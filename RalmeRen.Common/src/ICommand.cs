/*
 * Contract for an action that takes parsed input, a control token and progress reporting, and
 * returns per-file results.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalmeRen.Common.Model;

namespace RalmeRen.Common
{
    public interface ICommand<in TInput>
    {
        Task<IEnumerable<ResponseFile>> Run(TInput input, ControlToken controlToken,
            IProgressService progressService);
    }
}
