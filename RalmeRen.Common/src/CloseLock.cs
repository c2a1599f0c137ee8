using System.Threading;

namespace RalmeRen.DotNet
{
    /// <summary>
    /// Taken by the host's close while a transfer still runs; the transfer releases it when it
    /// ends, so that the close can go on.
    /// </summary>
    public static class CloseLock
    {
        private static readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        public static bool IsHeld()
        {
            return _semaphore.CurrentCount == 0;
        }

        public static void ReleaseLock()
        {
            _semaphore.Release();
        }
    }
}
