// Stand-in for the exception types of the Lorvetor.Security.Client licence client,
// which cannot be had. They only carry a message.
using System;

namespace Lorvetor.Security.Client
{
    public class ExpiredActivationCodeException : Exception
    {
        public ExpiredActivationCodeException(string message) : base(message)
        {
        }
    }

    public class InvalidActivationCodeException : Exception
    {
        public InvalidActivationCodeException(string message) : base(message)
        {
        }
    }
}
