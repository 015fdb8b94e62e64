/*
 * Declares an ApplicationException subclass with the three usual constructors and no members of
 * its own, so catch blocks can tell it apart by type.
 */
namespace Quabedor.Shared.Utilities
{
    using System;

    public class CertPasswordException : ApplicationException
    {
        public CertPasswordException()
        {
        }

        public CertPasswordException(string message) : base(message)
        {
        }

        public CertPasswordException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
