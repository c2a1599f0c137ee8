/*
 * Exception that carries an Error code with its message, so callers can branch on the code instead
 * of parsing text.
 */
using System;

namespace RalmeRen.Api
{
    public class ArchiveProviderException : Exception
    {
        /// <summary>
        /// Set only by the constructors.
        /// </summary>
        public Error Error { get; private set; }

        public ArchiveProviderException(string message, Error error)
            : base(message)
        {
            Error = error;
        }

        public ArchiveProviderException(string message, Error error, Exception innerException)
            : base(message, innerException)
        {
            Error = error;
        }
    }
}
