/*
 * Empty input type for commands that take no request data; its parser ignores the document.
 */
using System.Xml.Linq;
using RalmeRen.Configuration.Common;

namespace RalmeRen.Common
{
    public struct Unit
    {
        public static Unit Value { get { return new Unit(); } }
    }

    public class UnitParser : IParser<Unit>
    {
        public Unit Parse(XContainer doc)
        {
            return Unit.Value;
        }
    }
}
