/*
 * Starts the configuration tool: a Ninject kernel over the common configuration module builds the
 * main window, and Application.Run shows it and runs the message loop.
 */
using System;
using System.Windows.Forms;
using Ninject;
using RalmeRen.Configuration.Common;
using RalmeRen.Configuration.Tool.View;

namespace RalmeRen.Configuration.Tool
{
    internal static class Program
    {
        /// <summary>
        /// Shows the main window over the SpectraRioBroker.config beside the plug-in.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Both settings must come before any window exists, so they precede kernel.Get
            // building the main window.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var kernel = new StandardKernel(new ConfigurationCommonModule());
            Application.Run(kernel.Get<MainWindow>());
        }
    }
}
