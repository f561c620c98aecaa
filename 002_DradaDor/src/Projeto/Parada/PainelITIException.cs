using System;
using System.Runtime.Serialization;

namespace DradaDor.Projeto.Parada
{
    /// <summary>
    /// The protected serialization constructor lets the exception be deserialized, as
    /// [Serializable] requires.
    /// </summary>
    [Serializable()]
    public class PainelITIException : Exception
    {
        public PainelITIException() : base() { }
        public PainelITIException(string message) : base(message) { }
        public PainelITIException(string message, Exception innerException) : base(message, innerException) { }
        protected PainelITIException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
