/*
 * Exception type for property parsing errors; the message constructor passes its text to
 * Exception.
 */
using System;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public class PropertyParserException : Exception
    {
        public PropertyParserException()
        { }

        public PropertyParserException(string message)
            : base(message)
        { }
    }
}
