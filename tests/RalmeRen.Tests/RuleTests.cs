/*
 * Checks the building blocks under the jobs one at a time rather than through the provider. These
 * are the control token's pause, resume and cancel rules, how ProgressService computes percent and
 * picks the run state, and how ResponseBuilder serializes files and segments. The rest cover
 * batching, file URI escaping, the re-login in Execute, the read job starter, XmlFileUpdater,
 * password checking and type naming. Tests that reach the broker first create a BrokerServer and
 * use BrokerInterfaces, which points at localhost on BrokerServer.Port with broker1 and a polling
 * interval of 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using log4net;
using RalmeRen.Api;
using RalmeRen.Common;
using RalmeRen.Common.Lang;
using ResponseFile = RalmeRen.Common.Model.ResponseFile;
using ResponseSegment = RalmeRen.Common.Model.ResponseSegment;
using RalmeRen.Configuration.Common;
using RalmeRen.Configuration.Common.Model;
using RalmeRen.Transfer;
using RalmeRen.Transfer.Lang;
using RalmeRen.Transfer.Model;
using SpectraLogic.SpectraRioBrokerClient;
using SpectraLogic.SpectraRioBrokerClient.Calls;
using SpectraLogic.SpectraRioBrokerClient.Exceptions;
using Xunit;

namespace RalmeRen.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Shared logger handed to the services and builders under test.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(RuleTests));

        private static SpectraRioBrokerInterfaces BrokerInterfaces()
        {
            // The port goes to the connection info as a string and is parsed to int for the client
            // builder, so both reach the same BrokerServer port.
            return new SpectraRioBrokerInterfaces(
                new SpectraRioBrokerClientConnectionInfo("http://localhost", BrokerServer.Port, "", "archive", "secret"),
                new SpectraRioBrokerClientArgumentsInfo("broker1", "tests", 1),
                new SpectraRioBrokerClientBuilder("http://localhost", int.Parse(BrokerServer.Port)).Build());
        }

        [Fact]
        public void ControlTokenSourcePausesAndResumesUntilACancelWhichIsFinal()
        {
            var source = new ControlTokenSource();
            var seen = new List<ControlState>();
            // Each state change is recorded so the order of notifications can be checked at the
            // end.
            source.Token.Register(seen.Add);

            source.Pause();
            // While paused the leave-pause handle is unset, so WaitOne(0) returns false at once
            // instead of blocking.
            Assert.False(source.Token.LeavePauseWaitHandle.WaitOne(0));
            source.Resume();
            Assert.True(source.Token.LeavePauseWaitHandle.WaitOne(0));
            source.Pause();
            source.Cancel();

            // Cancel sets the handle again, so anything waiting out a pause is released.
            Assert.True(source.Token.LeavePauseWaitHandle.WaitOne(0));
            // Once cancelled, the state is final: both Pause and Resume throw.
            Assert.Throws<InvalidOperationException>(() => source.Pause());
            Assert.Throws<InvalidOperationException>(() => source.Resume());
            Assert.Equal(ControlState.Cancel, source.State);
            // Resume is reported as Run, and the rejected calls after Cancel add nothing to the
            // list.
            Assert.Equal("Pause Run Pause Cancel", string.Join(" ", seen));
        }

        [Fact]
        public void ProgressServiceCountsFinishedJobsOnceWithTheRunningJobsFraction()
        {
            var progress = new ProgressService(Log, new ControlTokenSource().Token);
            progress.SetNumberOfJobs(4);
            progress.UpdateProgress(10, 1.0);
            progress.JobCompleted();
            // One finished job out of four is worth 25 percent.
            Assert.Equal(25, progress.Status.PercentXferComplete);
            progress.UpdateProgress(15, 0.5);
            // The finished job gives 25, and the running job at 0.5 adds half of the next 25-point
            // share: 25 + 12.5 = 37.5, reported as 38. The earlier full fraction is not counted a
            // second time.
            Assert.Equal(38, progress.Status.PercentXferComplete);

            var oneJob = new ProgressService(Log, new ControlTokenSource().Token);
            oneJob.SetNumberOfJobs(1);
            oneJob.UpdateProgress(2, 1.0);
            oneJob.JobCompleted();
            // With a single job, completion alone gives 100, not 100 plus the fraction of 1.0.
            Assert.Equal(100, oneJob.Status.PercentXferComplete);
        }

        [Fact]
        public void ProgressServiceRunStateTakesTheErrorOverTheResultOverTheControlState()
        {
            var source = new ControlTokenSource();
            var progress = new ProgressService(Log, source.Token);
            Assert.Equal(RunState.Run, progress.Status.State);
            // Result throws until Finish has stored one.
            Assert.Throws<InvalidOperationException>(() => progress.Result);
            source.Pause();
            Assert.Equal(RunState.Pause, progress.Status.State);
            source.Cancel();
            // An error with code Cancel does not make the state Failed; the cancelled control
            // state still shows.
            progress.Error(Error.Cancel, ErrorType.Unknown, null);
            Assert.Equal(RunState.Cancel, progress.Status.State);
            progress.Finish(ByteArraySegment.StringToUtf8Bytes("<DET/>"));
            // A stored result outranks the cancelled control state.
            Assert.Equal(RunState.Finish, progress.Status.State);
            progress.Error(Error.Failure, ErrorType.Severe, "failed");
            // A later Failure error outranks the stored result, and its code is the one reported.
            Assert.Equal(RunState.Failed, progress.Status.State);
            Assert.Equal(Error.Failure, progress.Status.Code);
        }

        [Fact]
        public void ResponseBuilderWritesSegmentsOnlyForFilesThatHaveThemAndANullNameAsAnEmptyElement()
        {
            var builder = new ResponseBuilder(new XmlSerializer(Log));

            // The third ResponseFile argument is written as Status 1 or 0. A null segment list
            // writes no Segments element, and a null name becomes an empty element rather than
            // being dropped.
            var xml = builder.Build(new[]
            {
                new ResponseFile("1", "a.mxf", true, null),
                new ResponseFile("2", "b.mxf", false, new[] { new ResponseSegment(0, 10, "b.part", true) }),
                new ResponseFile("3", null, true, new[] { new ResponseSegment(0, 1, null, true) })
            }).Utf8BytesToString();

            var files = XDocument.Parse(xml).Root.Element("Filelist").Elements("File").ToList();
            Assert.Null(files[0].Element("Segments"));
            Assert.Equal("1", files[0].Element("Status").Value);
            Assert.Equal("0", files[1].Element("Status").Value);
            // Segment children come in the order StartOffset, EndOffset, PartialFilename, Status.
            Assert.Equal("<Segment><StartOffset>0</StartOffset><EndOffset>10</EndOffset><PartialFilename>b.part</PartialFilename><Status>1</Status></Segment>",
                files[1].Element("Segments").Element("Segment").ToString(SaveOptions.DisableFormatting));
            Assert.Equal("<Filename />", files[2].Element("Filename").ToString());
            Assert.Equal("<PartialFilename />", files[2].Descendants("PartialFilename").Single().ToString());
        }

        [Fact]
        public void AsBatchesSplitsIntoFullBatchesAndAShorterLastOne()
        {
            // Five items in batches of two give two full batches and a last one of one, and an
            // empty source gives no batch at all, not one empty batch.
            Assert.Equal(new[] { 2, 2, 1 }, Enumerable.Range(0, 5).AsBatches(2).Select(b => b.Count()));
            Assert.Empty(Enumerable.Empty<int>().AsBatches(2));
        }

        [Fact]
        public void ToFileUriEscapesWhatAPathMayHoldAndAUriMayNot()
        {
            Assert.Equal("file://C:/My%20Media/a%231%25%5B1%5D.mxf", @"C:\My Media\a#1%[1].mxf".ToFileUri());
            // A Unix path round-trips: parsing the URI back yields the same local path with the
            // space and # intact.
            Assert.Equal("/tmp/a b#.mxf", new Uri("/tmp/a b#.mxf".ToFileUri()).LocalPath);
        }

        [Fact]
        public void ExecuteLogsInAgainOnceAfterAnAuthenticationFailure()
        {
            new BrokerServer("broker1");
            var interfaces = BrokerInterfaces();
            // A token the server never issued makes the first call fail authentication, so Execute
            // has to log in again before it can return the broker.
            interfaces.Client.UpdateToken("never-issued");

            Assert.Equal("broker1", interfaces.Execute(() => interfaces.Client.GetBroker(new GetBrokerRequest("broker1"))).Name);

            var calls = 0;
            // A call that fails authentication every time runs twice before the exception escapes,
            // so the retry happens only once.
            Assert.Throws<AuthenticationFailureException>(() => interfaces.Execute<object>(() =>
            {
                calls++;
                throw new AuthenticationFailureException("refused");
            }));
            Assert.Equal(2, calls);
            // Errors other than an authentication failure reach the caller as they are.
            Assert.Throws<BrokerNotFoundException>(() => interfaces.Execute(() => interfaces.Client.GetBroker(new GetBrokerRequest("nope"))));
        }

        [Fact]
        public void ReadJobStarterRestoresAFileWithNoSegmentListWhole()
        {
            var server = new BrokerServer("broker1");
            server.PutObject("broker1", "obj-a", "whole");
            var interfaces = BrokerInterfaces();
            // A null segment list asks for the whole object.
            var files = new[] { new PullFile("obj-a", Path.Combine(BrokerServer.Files, "a.mxf"), null) };

            var job = new SpectraRioBrokerReadJobStarter(Log).StartJob(interfaces, new PullAction<Unit>(null, "m", "n", "1", "pull-4", false, files), files);

            Assert.Equal(1, job.NumberOfFiles);
            // The total is the five bytes of the content put under obj-a.
            Assert.Equal(5, job.TotalSizeInBytes);
        }

        [Fact]
        public void XmlFileUpdaterKeepsOtherElementsAndAddsNone()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "<Settings><Port>1</Port><Extra>kept</Extra></Settings>");

            // Missing does not occur in the file, so it is ignored rather than appended, and Extra
            // stays as it was.
            new XmlFileUpdater(path).Update(new Dictionary<string, string> { { "Port", "2" }, { "Missing", "x" } });

            Assert.Equal("<Settings><Port>2</Port><Extra>kept</Extra></Settings>", XDocument.Load(path).Root.ToString(SaveOptions.DisableFormatting));
        }

        [Fact]
        public void ProviderRefusesAnEmptyPassword()
        {
            var provider = new SpectraRioBrokerProvider(Log);

            // An empty password makes Build throw a plain Exception with this message.
            var refused = Assert.Throws<Exception>(() => provider.Build(
                new SpectraRioBrokerClientConnectionInfo("http://localhost", "1", "", "archive", ""),
                new SpectraRioBrokerClientArgumentsInfo("broker1", "tests", 5)));

            Assert.Equal("The plugin needs configurated to build a SpectraRioBrokerClient, a password is required", refused.Message);
        }

        [Fact]
        public void SimpleNameShortensOwnTypesAndKeepsLibraryTypesFull()
        {
            // XmlFileReader comes out short with its type argument, while List<Unit> keeps the
            // framework's full name with an assembly-qualified argument.
            Assert.Equal("XmlFileReader<SpectraRioBrokerClientConnectionInfo>", ConfigurationCommonModule.SimpleName(typeof(XmlFileReader<SpectraRioBrokerClientConnectionInfo>)));
            Assert.Equal("System.Collections.Generic.List`1[[RalmeRen.Common.Unit, RalmeRen.Common, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null]]",
                ConfigurationCommonModule.SimpleName(typeof(List<Unit>)));
        }
    }
}
