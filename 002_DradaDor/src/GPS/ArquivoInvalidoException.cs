/*
 * Exception with the standard Exception constructors; BuilderProjetoGps throws it, always without
 * a message, when the binary file or its route text files fail validation.
 */
using System;

namespace DradaDor.GPS
{
    class ArquivoInvalidoException:Exception
    {
        public ArquivoInvalidoException()
        {
        }

        public ArquivoInvalidoException(string message) : base(message)
        {
        }

        public ArquivoInvalidoException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected ArquivoInvalidoException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
