/*
 * Carries out a remove action by deleting each listed file through the Spectra RIO Broker client.
 * It builds one ResponseFile per input file, in input order, marking each as succeeded or failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using SpectraLogic.SpectraRioBrokerClient;
using SpectraLogic.SpectraRioBrokerClient.Calls;
using RalmeRen.Common;
using RalmeRen.Common.Model;
using RalmeRen.Configuration.Common;
using RalmeRen.Remove.Resources;
 
// ReSharper disable once CheckNamespace

namespace RalmeRen.Remove
{
    internal class RemoveCommand : ICommand<Model.RemoveAction<Unit>>
    {
        private readonly ILog _log;
        private readonly ISpectraRioBrokerInterfaces _spectraRioBrokerInterfaces;

        public RemoveCommand
        (
            ILog log,
            IResource<ISpectraRioBrokerInterfaces> resource
        )
        {

            _log = log;
            _spectraRioBrokerInterfaces = resource.GetResource();
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task. One file's failure does not
        /// stop the loop, so the result always has as many entries as remove.Files.
        /// </summary>
        public Task<IEnumerable<ResponseFile>> Run(Model.RemoveAction<Unit> remove, ControlToken controlToken,
            IProgressService progressService)
        {
            _log.InfoFormat(Resource.LogDeletingObjects, remove.Files.Count());

            IList<ResponseFile> result = new List<ResponseFile>();
            foreach (var removeFile in remove.Files)
            {
                try
                {
                    // Execute is given a delegate that returns a value, so the lambda returns a
                    // new object that is then discarded.
                    _spectraRioBrokerInterfaces.Execute(() =>
                    {
                        // The first argument is passed as the literal "*", and the file is
                        // identified only by its Id.
                        var deleteRequest = new DeleteFileRequest("*", removeFile.Id);
                        _spectraRioBrokerInterfaces.Client.DeleteFile(deleteRequest);
                        return new object();
                    });
                    result.Add(new ResponseFile(removeFile.Id, removeFile.FileName, true, null));
                }
                catch (Exception e)
                {
                    _log.Error("Failed to delete " + removeFile.Id, e);
                    result.Add(new ResponseFile(removeFile.Id, removeFile.FileName, false, null));
                }
            }
            return Task.FromResult(result as IEnumerable<ResponseFile>);
        }
    }
}
