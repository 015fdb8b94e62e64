/*
 * Declares an ApplicationException subclass with only the three usual constructors, giving callers
 * a distinct exception type to throw and catch.
 */
namespace Quabedor.Shared.Utilities
{
    using System;

    public class CertReadException : ApplicationException
    {
        public CertReadException()
        {
        }

        public CertReadException(string message) : base(message)
        {
        }

        public CertReadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
