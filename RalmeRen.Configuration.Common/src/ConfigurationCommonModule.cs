using System;
using System.IO;
using System.Linq;
using System.Reflection;
using log4net;
using Ninject;
using Ninject.Modules;
using RalmeRen.Configuration.Common.Model;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Common module for configuration - used by the core module
    /// </summary>
    public class ConfigurationCommonModule : NinjectModule
    {

        /// <summary>
        /// Holds the first namespace segment plus a dot, such as "RalmeRen.", so SimpleName can
        /// tell this product's types from library types.
        /// </summary>
        private static readonly string NamespacePrefix =
            typeof(ConfigurationCommonModule).Namespace.Split('.')[0] + ".";

        /// <summary>
        /// Binds needed services to injector
        /// </summary>
        public override void Load()
        {
            // The config file is looked for next to the executing assembly, resolved from CodeBase
            // so a shadow-copied load still points at the real install folder.
            var exeLocation = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "SpectraRioBroker.config");
            // The bare string binding is limited by target so only the readers and the updater get
            // the file path as their string argument.
            Bind<string>().ToConstant(exeLocation).WhenInjectedInto<IXmlFileReader<SpectraRioBrokerClientConnectionInfo>>();
            Bind<string>().ToConstant(exeLocation).WhenInjectedInto<IXmlFileReader<SpectraRioBrokerClientArgumentsInfo>>();
            Bind<string>().ToConstant(exeLocation).WhenInjectedInto<IXmlFileUpdater>();

            Bind(typeof(IXmlFileReader<>)).To(typeof(XmlFileReader<>)).InSingletonScope();
            Bind(typeof(IXmlFileUpdater)).To(typeof(XmlFileUpdater)).InSingletonScope();
            // Each logger is named after the type that asks for it, shortened by SimpleName for
            // this product's own types.
            Bind<ILog>().ToMethod(context => LogManager.GetLogger(SimpleName(context.Request.Target.Member.ReflectedType)));
            Bind<ISpectraRioBrokerProvider>().To<SpectraRioBrokerProvider>().InSingletonScope();
            Bind<IParser<SpectraRioBrokerClientConnectionInfo>>().To<SpectraRioBrokerClientConnectionInfoParser>().InSingletonScope();
            Bind<IParser<SpectraRioBrokerClientArgumentsInfo>>().To<SpectraRioBrokerClientArgumentsInfoParser>().InSingletonScope();
            Bind<IResource<ISpectraRioBrokerInterfaces>>().To<SpectraRioBrokerFileResource>().InSingletonScope();
        }

        /// <summary>
        /// Gets the substring type for a log prefix
        /// </summary>
        /// <param name="type">the type being logged</param>
        /// <returns>the logging prefix</returns>
        internal static string SimpleName(Type type)
        {
            //Not in this package so just return the full name
            if(!type.Namespace.StartsWith(NamespacePrefix))
            {
                return type.FullName;
            }

            var name = type.Name;
            var generics = type.GetGenericArguments();

            // Generic names drop the backtick arity and list their arguments, so XmlFileReader`1
            // of ConnectionInfo logs as "XmlFileReader<SpectraRioBrokerClientConnectionInfo>".
            return generics.Length == 0 ? name : name.Substring(0, name.IndexOf('`')) + "<" + string.Join(", ", generics.Select(SimpleName)) + ">";
        }
    }
}
