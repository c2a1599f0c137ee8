/*
 * Drives one archive action from the command line as a host would. Main opens the provider, feeds
 * it the request bytes and owns the poll loop. After each poll that does not end the action, Main
 * hands at most one queued call name to Call, which maps the name onto a provider method. The
 * provider made by ArchiveProviderFactory is the only state the two methods share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using RalmeRen.Api;
using RalmeRen.DotNet;

namespace RalmeRen.Example
{
    /// <summary>
    /// A short example host (the archive host itself is not had here):
    /// RalmeRen.Example.exe &lt;Push|Pull|Remove&gt; &lt;request.xml&gt; [Pause|Resume|Cancel|Open|Close]...
    /// It opens the action, hands it the request, polls the status about once a second and makes
    /// the named calls in their order, one a poll. Exit code 0 at Finish, else 1.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Parsing ignores case, so "push" picks Push; a name that is not an ActionType throws
            // before the provider is made.
            var actionType = (ActionType)Enum.Parse(typeof(ActionType), args[0], true);
            // Everything after the request path is queued in order; for example, "Push r.xml Pause
            // Resume" makes Pause after the first poll and Resume after the second.
            var calls = new Queue<string>(args.Skip(2));
            var provider = ArchiveProviderFactory.Create();
            try
            {
                provider.Open(actionType);
                // The request file is passed whole as raw bytes, and the provider does all the
                // reading of it.
                provider.Action(new ArraySegment<byte>(File.ReadAllBytes(args[1])));
                while (true)
                {
                    // Sleeping first means the first status is read about a second after Action
                    // returns.
                    Thread.Sleep(1000);
                    var status = provider.GetStatus();
                    Console.WriteLine($"{status.State} {status.PercentXferComplete}% files {status.NumFilesXfer} error {status.Code}");
                    // Only these two states end the loop; any other state keeps polling, even once
                    // the queue is empty.
                    if (status.State == RunState.Finish || status.State == RunState.Failed)
                    {
                        // On Finish the result bytes are decoded as UTF-8 text; on Failed the
                        // provider's last error is printed instead.
                        Console.WriteLine(status.State == RunState.Finish ? provider.GetResult().Utf8BytesToString() : provider.GetLastError());
                        // Close comes before the return for both outcomes.
                        provider.Close();
                        return status.State == RunState.Finish ? 0 : 1;
                    }
                    // Calls are made only while the action still runs, so any names left in the
                    // queue when it ends are never made.
                    if (calls.Count > 0)
                    {
                        Call(provider, actionType, calls.Dequeue());
                    }
                }
            }
            catch (ArchiveProviderException e)
            {
                // Only ArchiveProviderException is caught here, and it gives exit code 1; a
                // failure of a queued call is caught in Call and does not reach this handler.
                Console.WriteLine($"{e.Error}: {e.Message}");
                return 1;
            }
        }

        private static void Call(IArchiveProvider provider, ActionType actionType, string call)
        {
            Console.WriteLine(call);
            try
            {
                // Names are matched with case, so a name that matches no case is printed and does
                // nothing.
                switch (call)
                {
                    case "Pause":
                        provider.Pause();
                        break;
                    case "Resume":
                        provider.Resume();
                        break;
                    case "Cancel":
                        provider.Cancel();
                        break;
                    case "Open":
                        // Open reuses the action type given on the command line.
                        provider.Open(actionType);
                        break;
                    case "Close":
                        provider.Close();
                        break;
                }
            }
            catch (Exception e)
            {
                // Catching every exception lets the poll loop go on after the provider refuses a
                // call.
                Console.WriteLine($"{call}: {e.Message}");
            }
        }
    }
}
