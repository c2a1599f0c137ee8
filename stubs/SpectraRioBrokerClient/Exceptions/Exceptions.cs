// Stand-in for the broker's .NET client library (see README.md): the errors that the server
// stand-in answers with.
using System;
using System.Collections.Generic;

namespace SpectraLogic.SpectraRioBrokerClient.Exceptions
{
    public class MissingAuthorizationHeaderException : Exception
    {
        public MissingAuthorizationHeaderException() : base("The request has no authorization token")
        {
        }
    }

    public class AuthenticationFailureException : Exception
    {
        public AuthenticationFailureException(string message) : base(message)
        {
        }
    }

    public class BrokerNotFoundException : Exception
    {
        public BrokerNotFoundException(string brokerName) : base("Broker " + brokerName + " was not found")
        {
        }
    }

    /// <summary>
    /// A cluster of broker nodes is not part of the stand-in, so it never throws this.
    /// </summary>
    public class NodeIsNotAClusterMemeberException : Exception
    {
    }

    public class ValidationError
    {
        public string FieldName { get; private set; }
        public string ErrorType { get; private set; }

        public ValidationError(string fieldName, string errorType)
        {
            FieldName = fieldName;
            ErrorType = errorType;
        }
    }

    public class ValidationException : Exception
    {
        public IEnumerable<ValidationError> ValidationErrors { get; private set; }

        public ValidationException(IEnumerable<ValidationError> validationErrors) : base("The request is not valid")
        {
            ValidationErrors = validationErrors;
        }
    }
}
