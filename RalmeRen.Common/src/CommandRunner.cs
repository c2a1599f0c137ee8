/*
 * Runs one command for an input type. The raw XML bytes are loaded as an XDocument, turned into
 * TInput by the typed parser, and handed to the command on a thread-pool task together with the
 * control token and the progress service. The files it returns are built into a response buffer.
 * One ProgressService object serves as the progress, status and result service, so the command's
 * updates, the final result or error, and the polled status all share one state. Exceptions are
 * caught and recorded on that service rather than thrown out of Run.
 */
using System;
using System.Threading.Tasks;
using RalmeRen.Api;
using RalmeRen.Configuration.Common;
using log4net;

namespace RalmeRen.Common
{
    public class CommandRunner<TInput> : ICommandRunner
    {
        private readonly IControlTokenSource _controlTokenSource;
        private readonly IProgressService _progressService;
        private readonly IStatusService _statusService;
        private readonly IResultService _resultService;
        private readonly IXmlParser _xmlParser;
        private readonly IParser<TInput> _parser;
        private readonly IResponseBuilder _responseBuilder;
        private readonly ICommand<TInput> _command;
        private readonly ILog _log;

        public CommandRunner(ILog log, IControlTokenSource controlTokenSource, IXmlParser xmlParser, IParser<TInput> parser, IResponseBuilder responseBuilder, ICommand<TInput> command)
        {
            _log = log;
            _controlTokenSource = controlTokenSource;
            // The three services are a single object built on the source's token, so status reads
            // follow Pause, Resume and Cancel on that same source.
            BuildServices(_log, _controlTokenSource.Token, out _progressService, out _statusService, out _resultService);

            _xmlParser = xmlParser;
            _parser = parser;
            _responseBuilder = responseBuilder;
            _command = command;
        }

        private static void BuildServices(ILog log, ControlToken controlToken, out IProgressService progressService,
            out IStatusService statusService, out IResultService resultService)
        {
            var service = new ProgressService(log, controlToken);

            progressService = service;
            statusService = service;
            resultService = service;
        }

        public IStatusService StatusService { get { return _statusService; } }
        public IControlTokenSource ControlTokenSource { get { return _controlTokenSource; } }

        public async Task Run(ArraySegment<byte> input)
        {
            try
            {
                if (_log.IsDebugEnabled)
                {
                    _log.DebugFormat(Resource.LogXmlPayload, input.Utf8BytesToString());
                }

                // Parsing runs inside the Task.Run lambda, so malformed XML or input surfaces here
                // as an exception. Finish throws on a default buffer with a null array, which
                // lands in the general catch and is reported as Failure.
                _resultService.Finish(
                    _responseBuilder.Build(
                        await Task.Run(() => _command.Run(
                                _parser.Parse(
                                    _xmlParser.ReadDocFromBuffer(input)),
                                _controlTokenSource.Token,
                                _progressService))));
            }
            catch (OperationCanceledException oce)
            {
                _log.Info(string.Format(Resource.LogOperationCancelled, typeof(TInput).FullName), oce);
                // A cancellation is reported with ErrorType.Unknown and a null message, so
                // LastErrorMessage stays null and the run state can still read Cancel.
                _resultService.Error(Api.Error.Cancel, ErrorType.Unknown, null);
            }
            catch (ArchiveProviderException ape)
            {
                // Keeps the exception's own error code. Any other exception is reported with the
                // generic Failure code.
                _log.Error(string.Format(Resource.LogCommandActionFailed, typeof(TInput).FullName), ape);
                _resultService.Error(ape.Error, ErrorType.Severe, ape.Message);
            }
            catch (Exception e)
            {
                _log.Error(string.Format(Resource.LogCommandActionFailed, typeof(TInput).FullName), e);
                _resultService.Error(Api.Error.Failure, ErrorType.Severe, e.Message);
            }
        }
    }
}
