/*
 * Contract that turns a command's per-file results into response bytes.
 */
using System;
using System.Collections.Generic;
using RalmeRen.Common.Model;

namespace RalmeRen.Common
{
    public interface IResponseBuilder
    {
        ArraySegment<byte> Build(IEnumerable<ResponseFile> responseFileList);
    }
}
