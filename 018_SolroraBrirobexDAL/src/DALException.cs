namespace Solrora.System.Exceptions
{
    /// <summary>
    /// A failure that the data layer reports with its own message.
    /// </summary>
    public class DALException : global::System.Exception
    {
        public DALException(string message)
            : base(message)
        {
        }
    }
}
