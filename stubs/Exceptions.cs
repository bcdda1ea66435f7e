// Stand-in for the ASCOM Platform's exceptions (ASCOM.Exceptions), which no package registry serves.
namespace ASCOM
{
    /// <summary>Thrown for a property or method that the driver does not implement.</summary>
    public class NotImplementedException : System.Exception
    {
        public NotImplementedException(string propertyOrMethod)
            : base(propertyOrMethod + " is not implemented in this driver.")
        {
        }
    }

    /// <summary>Thrown when the driver cannot do what was asked in its present state.</summary>
    public class InvalidOperationException : System.Exception
    {
        public InvalidOperationException(string message)
            : base(message)
        {
        }
    }
}
