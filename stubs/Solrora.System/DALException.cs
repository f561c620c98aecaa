// Stand-in for the maker's Solrora.System library, which is not here: its DALException, the
// failure the data layer reports with its own message, which the program throws too. Compiled
// into the DAL (no project of its own).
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
