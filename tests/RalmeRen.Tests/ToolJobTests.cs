/*
 * Drives the configuration tool's loading, saving, main window and broker check against a
 * BrokerServer. Resource builds a fresh Ninject kernel from ConfigurationCommonModule on each
 * call, so each load or save goes through the container's wiring. The save test then reads
 * BrokerServer.ConfigPath on disk to see what was written.
 */
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Ninject;
using RalmeRen.Configuration.Common;
using RalmeRen.Configuration.Tool.Model;
using RalmeRen.Configuration.Tool.View;
using SpectraLogic.SpectraRioBrokerClient.Exceptions;
using Xunit;

namespace RalmeRen.Tests
{
    /// <summary>
    /// The configuration tool's jobs, through the classes that its main window calls.
    /// </summary>
    public class ToolJobTests
    {
        private static IResource<ISpectraRioBrokerInterfaces> Resource()
        {
            // A new kernel per call means nothing the kernel holds is shared between the load and
            // the later save.
            return new StandardKernel(new ConfigurationCommonModule()).Get<IResource<ISpectraRioBrokerInterfaces>>();
        }

        [Fact]
        public void LoadShowsTheFilesValuesAndSaveWritesTheEnteredOnes()
        {
            new BrokerServer("broker1");
            var loaded = Resource().GetResource();
            Assert.Equal("http://localhost", loaded.ConnectionInfo.Endpoint);
            Assert.Equal(BrokerServer.Port, loaded.ConnectionInfo.Port);
            Assert.Equal("broker1", loaded.ArgumentsInfo.BrokerName);
            Assert.Equal(1, loaded.ArgumentsInfo.PollingInterval);

            loaded.ConnectionInfo.Username = "operator";
            loaded.ArgumentsInfo.BrokerName = "broker2";
            loaded.ArgumentsInfo.PollingInterval = 30;
            // A null client is passed, and only the edited connection and argument values are
            // checked afterwards.
            Resource().SaveResource(new SpectraRioBrokerInterfaces(loaded.ConnectionInfo, loaded.ArgumentsInfo, null));

            var saved = XDocument.Load(BrokerServer.ConfigPath).Root;
            Assert.Equal("operator", saved.Element("Username").Value);
            Assert.Equal("broker2", saved.Element("BrokerName").Value);
            Assert.Equal("30", saved.Element("PollingInterval").Value);
            // The password was never edited, so the saved file keeps the value already there.
            Assert.Equal("secret", saved.Element("Password").Value);
        }

        [Fact]
        public void ThePasswordBoxKeepsTheSpacesAsTheyAreTyped()
        {
            new BrokerServer("broker1");
            // The window takes intervals from 5 seconds on.
            new XmlFileUpdater(BrokerServer.ConfigPath).Update(new Dictionary<string, string> { { "PollingInterval", "5" } });
            using (var window = new MainWindow(Resource()))
            {
                // The box is a private field of the window, so it is read by reflection under its
                // field name.
                var password = (TextBox)typeof(MainWindow).GetField("textBox_Password", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);

                // The trailing space has to survive both the assignment and the read-back.
                password.Text = "pass ";

                Assert.Equal("pass ", password.Text);
            }
        }

        [Fact]
        public void VerifyFindsAnExistingBrokerAndTellsAMissingOneFromAnUnreachableServer()
        {
            new BrokerServer("broker1");
            var settings = Resource().GetResource();
            var verify = new SpectraRioBrokerClientVerifyConfiguration(settings.ConnectionInfo);

            // No exception here means the configured broker was found.
            verify.VerifyBrokerName(settings.ArgumentsInfo);
            settings.ArgumentsInfo.BrokerName = "nope";
            Assert.Throws<BrokerNotFoundException>(() => verify.VerifyBrokerName(settings.ArgumentsInfo));
            // Changing only the port makes the connection itself fail, which surfaces as
            // WebException rather than BrokerNotFoundException.
            settings.ConnectionInfo.Port = "7999";
            Assert.Throws<WebException>(() => new SpectraRioBrokerClientVerifyConfiguration(settings.ConnectionInfo).VerifyBrokerName(settings.ArgumentsInfo));
        }
    }
}
