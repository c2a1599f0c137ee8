using System;
using log4net;
using SpectraLogic.SpectraRioBrokerClient.Calls;
using SpectraLogic.SpectraRioBrokerClient.Exceptions;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Extension class for transparent re-authentication of the SpectraRio client
    /// </summary>
    public static class SpectraRioBrokerInterfacesExtension
    {
        /// <summary>
        /// This logger is named by a plain string, so it does not go through the container's
        /// SimpleName binding.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(nameof(SpectraRioBrokerInterfacesExtension));

        /// <summary>
        /// Executes a function, evaluates an exception if we hit a re-auth, then returns the result after a reauth
        /// </summary>
        /// <typeparam name="T">The Type we're evaluating a call for</typeparam>
        /// <param name="spectraRioBrokerInterfaces">The SpectraRio call</param>
        /// <param name="action">The Function we're evaluating</param>
        /// <returns></returns>
        public static T Execute<T>(this ISpectraRioBrokerInterfaces spectraRioBrokerInterfaces, Func<T> action)
        {
            // Only the two authentication exceptions lead to a retry; every other exception passes
            // through untouched.
            try
            {
                return action.Invoke();
            }
            catch(Exception e) when (e is MissingAuthorizationHeaderException || e is AuthenticationFailureException)
            {
                // A fresh token is fetched with the stored credentials before the single retry.
                UpdateToken(spectraRioBrokerInterfaces);
                // The retry happens only once, so a second authentication failure reaches the
                // caller.
                return action.Invoke();
            }
        }

        /// <summary>
        /// Re-authenticates using the username and password created in the connection info
        /// </summary>
        /// <param name="spectraRioBrokerInterfaces">The SpectraRio interfaces</param>
        private static void UpdateToken(ISpectraRioBrokerInterfaces spectraRioBrokerInterfaces)
        {
            // The credentials come from the connection info held on the interfaces, which the
            // client itself does not keep.
            var createTokenResponse = spectraRioBrokerInterfaces.Client.CreateToken(
                new CreateTokenRequest(
                    spectraRioBrokerInterfaces.ConnectionInfo.Username,
                    spectraRioBrokerInterfaces.ConnectionInfo.Password
                )
            );

            var token = createTokenResponse.Token;

            // The token is replaced on the shared client, so later calls through the same client
            // use it too.
            spectraRioBrokerInterfaces.Client.UpdateToken(token);
        }
    }
}
