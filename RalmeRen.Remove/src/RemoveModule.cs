/*
 * Registers the remove feature with Ninject, binding its command and parser as singletons.
 */
using Ninject.Modules;
using RalmeRen.Api;
using RalmeRen.Common;
using RalmeRen.Configuration.Common;

namespace RalmeRen.Remove
{
    public class RemoveModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ICommand<Model.RemoveAction<Unit>>>().To<RemoveCommand>().InSingletonScope();
            // The runner is registered under the name ActionType.Remove, so code resolving
            // ICommandRunner by that action name gets this runner.
            Bind<ICommandRunner>().To<CommandRunner<Model.RemoveAction<Unit>>>().Named(ActionType.Remove.ToString());

            Bind<IParser<Model.RemoveAction<Unit>>>().To<RemoveActionParser<Unit>>().InSingletonScope();
        }
    }
}
