// Joined from 033_QuabedorDeltaIPL1060/src/PrinterCore/TimeoutException.cs (Quabedor.Delta.IPL1060) for the callers of this family.
using System;

namespace Quabedor.Fensanor.IPL2770.PrinterCore
{
    /// <summary>
    /// This type has the same name as System.TimeoutException. Code that imports both namespaces
    /// must qualify the name.
    /// </summary>
    public class TimeoutException:ApplicationException
    {
        public TimeoutException() 
            : base()
        {
        }

        public TimeoutException(string message) 
            : base(message)
        {
        }
        public TimeoutException(string message, Exception inner) 
            : base(message,inner)
        {
        }
    }
}
