using System.Xml.Linq;
using RalmeRen.Api;
using RalmeRen.Configuration.Common.Resource;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Extension class for common XML parsing operations
    /// </summary>
    public static class XmlParserExtensions
    {
        /// <summary>
        /// Returns a specified element by name, or throws an exception if it doesn't exist
        /// </summary>
        /// <param name="root">The root element we want to traverse</param>
        /// <param name="element">The element we want to find</param>
        /// <returns>The <see cref="XElement"/></returns>
        public static XElement ElementOrThrow(this XContainer root, string element)
        {
            // Only the first child element with this name is looked at, and a duplicate is
            // ignored.
            if(root.Element(element) == null)
            {
                // The error is reported as ArchiveProviderException with InternalError, naming the
                // element that was missing.
                throw new ArchiveProviderException(
                    string.Format(ResourceStrings.MissingRequiredXmlElementException, element),
                    Error.InternalError);
            }

            return root.Element(element);
        }

        /// <summary>
        /// Returns an attribute by name on an element, or throws an exception if it doesn't exist
        /// </summary>
        /// <param name="root">The element containing the attribute</param>
        /// <param name="attribute">The name of the attribute to be found</param>
        /// <returns>The <see cref="XAttribute"/></returns>
        public static XAttribute AttributeOrThrow(this XElement root, string attribute)
        {
            // The attribute is looked up on this element only, not on its descendants.
            if(root.Attribute(attribute) == null)
            {
                throw new ArchiveProviderException(
                    string.Format(ResourceStrings.MissingRequiredXmlAttributeException, attribute),
                    Error.InternalError);
            }

            return root.Attribute(attribute);
        }
    }
}
