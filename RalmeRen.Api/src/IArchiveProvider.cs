/*
 * Contract for an archive backend: opened for one action type, fed XML requests as UTF-8 bytes,
 * and polled for status, results and error text.
 */
using System;

namespace RalmeRen.Api
{
    public interface IArchiveProvider
    {
        void Open(ActionType actionType);
        void Close();
        void Pause();
        void Resume();
        void Cancel();
        void Action(ArraySegment<byte> xml);
        Status GetStatus();
        ArraySegment<byte> GetResult();
        string GetLastError();
    }
}
