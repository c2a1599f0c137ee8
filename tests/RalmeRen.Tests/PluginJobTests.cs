/*
 * Runs each archive job type end to end through BrokerServer.Run and checks both the returned
 * status and what ends up in the response or on disk. Each test first builds a BrokerServer with
 * the broker names it needs, then writes source files or puts objects under those brokers. It then
 * passes an action type and a request fragment to Run. Item1 of the result carries state, code and
 * percent, and Item2 holds the response XML or the failure message. The last test skips Run and
 * drives the provider from ArchiveProviderFactory directly, to check the order in which Open,
 * calls and Close must come.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using System.Linq;
using RalmeRen.Api;
using RalmeRen.DotNet;
using Xunit;

namespace RalmeRen.Tests
{
    /// <summary>
    /// The plug-in's jobs, through the provider that the start hands the host, on the stand-in.
    /// </summary>
    public class PluginJobTests
    {
        [Fact]
        public void PushArchivesEachFileToTheConfiguredBrokerOrTheRequestsPartition()
        {
            // Two brokers are set up so the partition request can target the second one, while a
            // push that names no partition lands in the first.
            var server = new BrokerServer("broker1", "broker2");
            var a = server.WriteFile("a.mxf", "clip a");
            var b = server.WriteFile("b.mxf", "clip b");

            var pushed = BrokerServer.Run(ActionType.Push, BrokerServer.Transfer("push-1", BrokerServer.PushFile("obj-a", a) + BrokerServer.PushFile("obj-b", b)));
            // The Partition element placed before the transfer overrides the target broker, so
            // obj-c is expected under broker2 rather than broker1.
            var toPartition = BrokerServer.Run(ActionType.Push, "<Partition>broker2</Partition>" + BrokerServer.Transfer("push-2", BrokerServer.PushFile("obj-c", a)));

            Assert.Equal(RunState.Finish, pushed.Item1.State);
            Assert.Equal(100, pushed.Item1.PercentXferComplete);
            var files = XDocument.Parse(pushed.Item2).Root.Element("Filelist").Elements("File").ToList();
            // The response lists the files in request order, and a Status of 1 marks each one as
            // archived.
            Assert.Equal(new[] { "obj-a", "obj-b" }, files.Select(f => f.Element("ID").Value));
            Assert.All(files, f => Assert.Equal("1", f.Element("Status").Value));
            Assert.Equal("clip b", File.ReadAllText(BrokerServer.Object("broker1", "obj-b")));
            // Beside each object the archive keeps a metadata file whose lines include fileName=
            // followed by the full source path.
            Assert.Contains("fileName=" + a, File.ReadAllLines(Path.Combine(BrokerServer.Root, "broker1", "obj-a", "metadata")));
            Assert.Equal(RunState.Finish, toPartition.Item1.State);
            Assert.True(File.Exists(BrokerServer.Object("broker2", "obj-c")));
        }

        [Fact]
        public void PullRestoresWholeFilesAndSegments()
        {
            var server = new BrokerServer("broker1");
            // Ten characters make the segment easy to trace: StartOffset 2 and EndOffset 6 select
            // characters 2 to 5, giving 2345, so the end offset is exclusive.
            server.PutObject("broker1", "obj-a", "0123456789");
            var whole = Path.Combine(BrokerServer.Files, "out", "a.mxf");
            var part = Path.Combine(BrokerServer.Files, "a.part");

            // The same object is asked for twice, once whole to its Filename and once as a single
            // segment written to its own partial file rather than to the Filename x.
            var pulled = BrokerServer.Run(ActionType.Pull, BrokerServer.Transfer("pull-1",
                "<File><ID>obj-a</ID><Filename>" + whole + "</Filename></File>" +
                "<File><ID>obj-a</ID><Filename>x</Filename><Segments><Segment><StartOffset>2</StartOffset><EndOffset>6</EndOffset>" +
                "<PartialFilename>" + part + "</PartialFilename></Segment></Segments></File>"));

            Assert.Equal(RunState.Finish, pulled.Item1.State);
            Assert.Equal("0123456789", File.ReadAllText(whole));
            Assert.Equal("2345", File.ReadAllText(part));
            // The response echoes the segment back with its partial filename and the end offset 6
            // as requested.
            var segment = XDocument.Parse(pulled.Item2).Descendants("Segment").Single();
            Assert.Equal(part, segment.Element("PartialFilename").Value);
            Assert.Equal("6", segment.Element("EndOffset").Value);
        }

        [Fact]
        public void LegacyPullRestoresTheObjectsOfTheRelationshipIntoTheMediaDirectory()
        {
            var server = new BrokerServer("broker1", "broker2");
            // The last argument holds newline-separated archive IDs for each object, and only
            // obj-a and obj-b include A1, so only those two should be restored; the Name entries
            // give the restored file names.
            server.PutObject("broker1", "obj-a", "in A1", "Name=a.mxf", "A1");
            server.PutObject("broker2", "obj-b", "in A1 too", "Name=b.mxf", "A2\nA1");
            server.PutObject("broker2", "obj-c", "elsewhere", "Name=c.mxf", "A2");
            var media = Path.Combine(BrokerServer.Files, "media");

            // A legacy request names an ArchiveID and a MediaDirectory instead of object IDs, so
            // the objects are chosen by relationship rather than listed.
            var pulled = BrokerServer.Run(ActionType.Pull, BrokerServer.Transfer("pull-2",
                "<File><Type>Archive</Type><ArchiveID>A1</ArchiveID><TapeName>T1</TapeName><MediaDirectory>" + media + "</MediaDirectory></File>"));

            Assert.Equal(RunState.Finish, pulled.Item1.State);
            // The names are sorted because Directory.GetFiles gives no fixed order.
            Assert.Equal(new[] { "a.mxf", "b.mxf" }, Directory.GetFiles(media).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("in A1 too", File.ReadAllText(Path.Combine(media, "b.mxf")));
        }

        [Fact]
        public void RemoveDeletesEachObjectAndReportsOneThatIsNotThere()
        {
            var server = new BrokerServer("broker1");
            var folder = server.PutObject("broker1", "obj-a", "a");

            // Remove takes a bare Filelist without the transfer wrapper, and obj-x was never put,
            // so it must be reported rather than fail the job.
            var removed = BrokerServer.Run(ActionType.Remove,
                "<Filelist><File><ID>obj-a</ID><Filename>a</Filename></File><File><ID>obj-x</ID><Filename>x</Filename></File></Filelist>");

            Assert.Equal(RunState.Finish, removed.Item1.State);
            Assert.False(Directory.Exists(folder));
            var statuses = XDocument.Parse(removed.Item2).Descendants("Status").Select(s => s.Value);
            // The deleted object gets 1 and the absent one 0, while the job as a whole still ends
            // Finish.
            Assert.Equal(new[] { "1", "0" }, statuses);
        }

        [Fact]
        public void CancelWhileATransferRunsStopsTheBrokerJob()
        {
            var server = new BrokerServer("broker1");
            // The broker job hangs on reading the pipe until the test writes to it.
            var pipe = Path.Combine(BrokerServer.Files, "pipe.mxf");
            // mkfifo needs a Unix-like host with that command on its path, and opening a FIFO for
            // reading blocks until a writer opens it.
            Process.Start("mkfifo", pipe).WaitForExit();
            var after = server.WriteFile("after.mxf", "after");

            // The callback passed last receives the provider and cancels the job, so the first
            // file never completes and the second is never archived.
            var canceled = BrokerServer.Run(ActionType.Push, BrokerServer.Transfer("push-3", BrokerServer.PushFile("obj-pipe", pipe) + BrokerServer.PushFile("obj-after", after)),
                null, null, null, null, p => p.Cancel());
            // The write runs on a pool thread because opening the FIFO for writing blocks until a
            // reader has it open; it releases the blocked read.
            ThreadPool.QueueUserWorkItem(state => File.WriteAllText(pipe, "pipe"));
            // Gives the released read time to play out before obj-after is checked to be absent.
            Thread.Sleep(1000);

            Assert.Equal(RunState.Failed, canceled.Item1.State);
            Assert.Equal(Error.Cancel, canceled.Item1.Code);
            Assert.Equal("Job push-3 is cancelled by user", canceled.Item2);
            Assert.False(File.Exists(BrokerServer.Object("broker1", "obj-after")));
        }

        [Fact]
        public void AFailedJobListsTheMediaToBringOnline()
        {
            var server = new BrokerServer("broker1");
            // The offline argument lists media IDs one per line, and the failure message joins
            // them in brackets after Online.
            server.PutObject("broker1", "obj-a", "a", offline: "A1\nB2");

            var pulled = BrokerServer.Run(ActionType.Pull, BrokerServer.Transfer("pull-3",
                "<File><ID>obj-a</ID><Filename>" + Path.Combine(BrokerServer.Files, "a.mxf") + "</Filename></File>"));

            Assert.Equal(RunState.Failed, pulled.Item1.State);
            // On failure Item2 is the message text, not response XML.
            Assert.Contains("(obj-a, Failed, Some of the data requested is offline and must first be brought online. Online [A1,B2])", pulled.Item2);
        }

        /// <summary>
        /// Each row leaves out one element its action needs: the push lacks SessionID, the pull's
        /// File lacks Type, and the remove's File lacks Filename.
        /// </summary>
        [Theory]
        [InlineData(ActionType.Push, "<Metadata><ID>m</ID><Name>n</Name></Metadata><JobID>j</JobID><Filelist/>", "SessionID")]
        [InlineData(ActionType.Pull, "<Metadata><ID>m</ID><Name>n</Name></Metadata><SessionID>1</SessionID><JobID>j</JobID><Filelist><File><Filename>f</Filename></File></Filelist>", "Type")]
        [InlineData(ActionType.Remove, "<Filelist><File><ID>obj-a</ID></File></Filelist>", "Filename")]
        public void ARequestThatLacksARequiredElementEndsFailedWithItsMessage(ActionType actionType, string request, string missing)
        {
            new BrokerServer("broker1");

            var run = BrokerServer.Run(actionType, request);

            Assert.Equal(RunState.Failed, run.Item1.State);
            Assert.Equal("Missing required xml element " + missing + " propertyfile not modified", run.Item2);
        }

        [Fact]
        public void TheProviderRefusesASecondOpenAndACallWithNoOpen()
        {
            new BrokerServer("broker1");
            // The provider is used directly here, so its open and close rules show without Run
            // wrapping them.
            var provider = ArchiveProviderFactory.Create();

            Assert.Equal(Error.NoTransaction, Assert.Throws<ArchiveProviderException>(() => provider.GetStatus()).Error);
            provider.Open(ActionType.Remove);
            Assert.Equal(Error.AlreadyOpened, Assert.Throws<ArchiveProviderException>(() => provider.Open(ActionType.Push)).Error);
            provider.Close();
            // After Close the provider again has no transaction, so Cancel fails just as a call
            // made before any Open does.
            Assert.Equal(Error.NoTransaction, Assert.Throws<ArchiveProviderException>(() => provider.Cancel()).Error);
        }
    }
}
