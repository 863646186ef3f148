/*
 * Exception type for domain errors in the onsite client, offering the standard empty, message and
 * message-plus-inner constructors and a protected serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Velraren.OnsiteClient.Infrastructure.Exceptions
{
    public class OnsiteClientDomainException : Exception
    {
        public OnsiteClientDomainException()
        {
        }

        public OnsiteClientDomainException(string message)
            : base(message)
        {
        }

        public OnsiteClientDomainException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected OnsiteClientDomainException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
