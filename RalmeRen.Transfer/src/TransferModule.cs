/*
 * Registers the transfer types with Ninject. Each action type gets a named command runner, a job
 * starter (read for pull, write for push) and a parser, and vendor parameters get a parser too.
 * Pull actions go straight to TransferCommand. Push actions go to WriteTransferCommand, which
 * alone receives the push TransferCommand through WhenInjectedInto. Every binding except the
 * runners is a singleton.
 */
using Ninject.Modules;
using RalmeRen.Api;
using RalmeRen.Common;
using RalmeRen.Common.Model;
using RalmeRen.Configuration.Common;
using RalmeRen.Transfer.Model;

namespace RalmeRen.Transfer
{
    class TransferModule : NinjectModule
    {
        public override void Load()
        {
            // Runner names are the ActionType names, so a runner is resolved by the name of its
            // action type.
            Bind<ICommandRunner>().To<CommandRunner<PushAction<Unit>>>().Named(ActionType.Push.ToString());
            Bind<ICommandRunner>().To<CommandRunner<PullAction<Unit>>>().Named(ActionType.Pull.ToString());

            Bind<ISpectraRioBrokerJobStarter<PullAction<Unit>, PullFile>>().To<SpectraRioBrokerReadJobStarter>().InSingletonScope();
            Bind<ISpectraRioBrokerJobStarter<PushAction<Unit>, PushFile>>().To<SpectraRioBrokerWriteJobStarter>().InSingletonScope();

            Bind<ICommand<PullAction<Unit>>>().To<TransferCommand<PullAction<Unit>, PullFile>>().InSingletonScope();
            Bind<ICommand<PushAction<Unit>>>().To<WriteTransferCommand>().InSingletonScope();
            Bind<ICommand<PushAction<Unit>>>().To<TransferCommand<PushAction<Unit>, PushFile>>().WhenInjectedInto<WriteTransferCommand>().InSingletonScope();

            Bind<IParser<PushAction<Unit>>>().To<PushActionParser<Unit>>().InSingletonScope();
            Bind<IParser<VendorParameters<Unit>>>().To<VendorParametersParser<Unit>>().InSingletonScope();
            Bind<IParser<PullAction<Unit>>>().To<PullActionParser<Unit>>().InSingletonScope();
        }
    }
}
