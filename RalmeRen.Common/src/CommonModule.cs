/*
 * Registers the common services with Ninject. The parsers, XML serializer and response builder are
 * singletons; the provider and control token source get a new instance per resolution. A factory
 * delegate resolves runners by action type.
 */
using RalmeRen.Api;
using RalmeRen.Configuration.Common;
using Ninject;
using Ninject.Modules;
using Unit = RalmeRen.Common.Unit;
using UnitParser = RalmeRen.Common.UnitParser;

namespace RalmeRen.Common
{
    public class CommonModule : NinjectModule
    {    
        public override void Load()
        {
            Bind<IParser<Unit>>().To<UnitParser>().InSingletonScope();
            Bind<IXmlSerializer>().To<XmlSerializer>().InSingletonScope();
            Bind<IXmlParser>().To<XmlParser>().InSingletonScope();
            Bind<IResponseBuilder>().To<ResponseBuilder>().InSingletonScope();
            // Each runner is looked up by a binding name equal to actionType.ToString();
            // Kernel.Get throws when no binding has that name.
            Bind<CommandRunnerFactory>().ToMethod(context => actionType => context.Kernel.Get<ICommandRunner>(actionType.ToString()));
            Bind<IArchiveProvider>().To<ArchiveProvider>();
            Bind<IControlTokenSource>().To<ControlTokenSource>();

        }        
    }
}
