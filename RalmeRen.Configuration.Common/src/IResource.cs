namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Interface that designates configuration persistence
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IResource<T>
    {
        /// <summary>
        /// Gets the configuration resource
        /// </summary>
        /// <returns></returns>
        T GetResource();

        /// <summary>
        /// Computes the state of the configuration and peristes it to the resource
        /// </summary>
        /// <param name="resource"></param>
        void SaveResource(T resource);
    }
}
