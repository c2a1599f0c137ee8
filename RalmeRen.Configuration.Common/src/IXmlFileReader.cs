namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Interface for reading an XmlFile given an <see cref="IParser{TData}"/> and location
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IXmlFileReader<T>
    {
        /// <summary>
        /// Call on an Xmlfile to parse it into a <see cref="T"/>
        /// </summary>
        /// <returns>A parsed Xmlfile into a <see cref="T"/></returns>
        T Read();
    }
}
