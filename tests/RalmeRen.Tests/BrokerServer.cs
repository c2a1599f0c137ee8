using System;
using System.IO;
using System.Threading;
using RalmeRen.Api;
using RalmeRen.Configuration.Common;
using RalmeRen.DotNet;
using Xunit;

// Every test writes the one SpectraRioBroker.config beside the plug-in, so none run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalmeRen.Tests
{
    /// <summary>
    /// A new server folder of the broker stand-in with the named brokers, a folder for the files
    /// that the jobs move, and a SpectraRioBroker.config beside the plug-in that points at both.
    /// </summary>
    internal class BrokerServer
    {
        public const string Port = "7070";
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "SpectraRioBroker", "localhost_" + Port);
        public static readonly string Files = Path.Combine(Path.GetTempPath(), "backend-tests");

        public static string ConfigPath
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(ConfigurationCommonModule).Assembly.CodeBase).LocalPath), "SpectraRioBroker.config"); }
        }

        public BrokerServer(params string[] brokers)
        {
            foreach (var folder in new[] { Root, Files })
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
                Directory.CreateDirectory(folder);
            }
            foreach (var broker in brokers)
            {
                Directory.CreateDirectory(Path.Combine(Root, broker));
            }
            File.WriteAllText(ConfigPath,
                "<SpectraRioBroker><Endpoint>http://localhost</Endpoint><Port>" + Port + "</Port><Proxy></Proxy>" +
                "<Username>archive</Username><Password>secret</Password><BrokerName>broker1</BrokerName>" +
                "<SystemName>tests</SystemName><PollingInterval>1</PollingInterval></SpectraRioBroker>");
        }

        public string WriteFile(string name, string content)
        {
            var path = Path.Combine(Files, name);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// Lays an archived object down by hand, as the README shows.
        /// </summary>
        public string PutObject(string broker, string name, string content, string metadata = "", string relationships = "", string offline = "")
        {
            var folder = Directory.CreateDirectory(Path.Combine(Root, broker, name)).FullName;
            File.WriteAllText(Path.Combine(folder, "data"), content);
            File.WriteAllText(Path.Combine(folder, "metadata"), metadata);
            File.WriteAllText(Path.Combine(folder, "relationships"), relationships);
            File.WriteAllText(Path.Combine(folder, "offline"), offline);
            return folder;
        }

        public static string Object(string broker, string name)
        {
            return Path.Combine(Root, broker, name, "data");
        }

        /// <summary>
        /// Does the host's part: opens the action, hands it the request and polls until it ends,
        /// making one of the calls after each poll. Returns the result XML or the last error.
        /// </summary>
        public static Tuple<Status, string> Run(ActionType actionType, string request, params Action<IArchiveProvider>[] calls)
        {
            var provider = ArchiveProviderFactory.Create();
            provider.Open(actionType);
            provider.Action(ByteArraySegment.StringToUtf8Bytes(
                "<DET><DETVendorParams><Vendor>V</Vendor><DLLVersion>1</DLLVersion><MaxSessions>1</MaxSessions>" +
                "<BlockMoveSize>0</BlockMoveSize></DETVendorParams>" + request + "</DET>"));
            for (var poll = 0; poll < 300; poll++)
            {
                Thread.Sleep(200);
                var status = provider.GetStatus();
                if (status.State == RunState.Finish || status.State == RunState.Failed)
                {
                    var output = status.State == RunState.Finish ? provider.GetResult().Utf8BytesToString() : provider.GetLastError();
                    provider.Close();
                    return Tuple.Create(status, output);
                }
                if (poll < calls.Length && calls[poll] != null)
                {
                    calls[poll](provider);
                }
            }
            throw new TimeoutException();
        }

        public static string Transfer(string jobId, string files)
        {
            return "<Metadata><ID>m-" + jobId + "</ID><Name>n</Name></Metadata><SessionID>1</SessionID><JobID>" + jobId + "</JobID>" +
                   "<Filelist>" + files + "</Filelist>";
        }

        public static string PushFile(string id, string path)
        {
            return "<File ClipID=\"c-" + id + "\"><ID>" + id + "</ID><Filename>" + path + "</Filename><Resolution>HD</Resolution><Filesize>" +
                   new FileInfo(path).Length + "</Filesize></File>";
        }
    }
}
