// Stand-in for the maker's exceptions (DALTATO.Exceptions).
namespace DALTATO.Exceptions
{
    /// <summary>A business error whose message is shown to the user.</summary>
    public class CustomException : Exception
    {
        public CustomException(string message) : base(message) { }
    }

    /// <summary>The requested data does not exist.</summary>
    public class NotExistException : Exception
    {
        public NotExistException(string message) : base(message) { }
    }
}
