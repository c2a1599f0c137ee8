/*
 * Contract for starting one broker job for a batch of an action's files, and for building that
 * action's response files afterwards.
 */
using System.Collections.Generic;
using SpectraLogic.SpectraRioBrokerClient.Model;
using RalmeRen.Common.Model;
using RalmeRen.Configuration.Common;

namespace RalmeRen.Transfer
{
    interface ISpectraRioBrokerJobStarter<TAction, TFile>
    {
        IJob StartJob(ISpectraRioBrokerInterfaces spectraRioBrokerInterfaces, TAction action, IEnumerable<TFile> files);
        System.Type GetJobStarterType();
        IEnumerable<ResponseFile> GetResponseFiles(TAction action);
    }
}
