using Ninject;
using RalmeRen.Api;
using RalmeRen.Common;
using RalmeRen.Configuration.Common;
using RalmeRen.Remove;
using RalmeRen.Transfer;

namespace RalmeRen.DotNet
{
    /// <summary>
    /// The start of the plug-in: joins its parts in one kernel and hands the host its provider.
    /// </summary>
    public static class ArchiveProviderFactory
    {
        public static IArchiveProvider Create()
        {
            var kernel = new StandardKernel(new ConfigurationCommonModule(), new CommonModule(), new TransferModule(), new RemoveModule());
            return kernel.Get<IArchiveProvider>();
        }
    }
}
