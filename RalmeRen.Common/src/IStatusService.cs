/*
 * Read side of a command's state: status, result and last error.
 */
using System;
using RalmeRen.Api;

namespace RalmeRen.Common
{
    public interface IStatusService
    {
        Status Status { get; }
        ArraySegment<byte> Result { get; }
        string LastErrorMessage { get; }
    }
}
