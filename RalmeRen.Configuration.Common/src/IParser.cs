using System.Xml.Linq;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Interface for parsing an Xml file and returning a specified object
    /// </summary>
    /// <typeparam name="TData">The <see cref="TData"/> to be returned</typeparam>
    public interface IParser<TData>
    {
        /// <summary>
        /// Method for parsing an <see cref="XContainer"/> in the recipient implementation
        /// </summary>
        /// <param name="doc">The <see cref="XContainer"/></param>
        /// <returns>The <see cref="TData"/> object</returns>
        TData Parse(XContainer doc);
    }
}
