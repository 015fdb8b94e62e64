// Joined from 052_QuabedorFensanorIPL2700/src/Parameter/LoginParameters.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Parameter
{
    /// <summary>
    /// Summary description for LoginPassword.
    /// </summary>
    public class LoginPasswordParameter : StringBaseParameter
    {
        public LoginPasswordParameter() : base() { }
        public LoginPasswordParameter(string expression) : base(expression) { }
        public override string DefaultValue
        {
            // Default credentials are "admin" with "pass"; the password is marked protected.
            get { return "pass"; }
        }
        public override Boolean Protected
        {
            get { return true; }
        }
    }
}
