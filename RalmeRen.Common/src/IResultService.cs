/*
 * Contract for recording a command's outcome, either an error or a result buffer.
 */
using System;
using RalmeRen.Api;

namespace RalmeRen.Common
{
    internal interface IResultService
    {
        void Error(Api.Error error, ErrorType errorType, string message);
        void Finish(ArraySegment<byte> result);
    }
}
