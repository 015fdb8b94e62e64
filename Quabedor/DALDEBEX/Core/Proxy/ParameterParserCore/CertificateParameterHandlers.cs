/*
 * Defines regex rewrite rules for certificate settings held as text. Each handler gives a capture
 * pattern with named groups tag and value, and a replacement that writes the captured tag back and
 * puts PropertyValue in place of the old value. The two common-name handlers share one abstract
 * class. They differ only in the index joined to the tag, so each one targets its own line.
 */
using System;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
    public abstract class ServerCommonNameParameterHandler : ParameterHandlerBase
    {
        /// <summary>
        /// Set once in the constructor. The subclasses pass 1 or 2, so the pattern looks for
        /// SERVER_CN1 or SERVER_CN2.
        /// </summary>
        private int _index;
        
        public ServerCommonNameParameterHandler(int index, IParameter parameter)
            : base(parameter)
        {
            _index = index;
        }

        public override string CaptureRegEx
        {
            // The pattern is built on each call from _index. With index 2, "SERVER_CN2 my host"
            // captures "my host", since the class accepts word characters and spaces (\x20) and
            // may match nothing.
            get { return String.Format("(?<tag>SERVER_CN{0}) (?<value>[\\w\\x20]*)", _index.ToString()); }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class ServerCommonName1ParameterHandler : ServerCommonNameParameterHandler
    {
        public ServerCommonName1ParameterHandler(IParameter parameter) : base(1, parameter) { }
    }

    public class ServerCommonName2ParameterHandler : ServerCommonNameParameterHandler
    {
        public ServerCommonName2ParameterHandler(IParameter parameter) : base(2, parameter) { }
    }

    public class ValidateServerCertificateParameterHandler : ParameterHandlerBase
    {
        public ValidateServerCertificateParameterHandler(IParameter parameter)
            : base(parameter)
        { }
        
        public override string CaptureRegEx
        {
            // The value may be empty (\w*), so a bare "VALIDATE " still matches and gets a value
            // written in.
            get { return "(?<tag>VALIDATE) (?<value>\\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }

    public class ValidateServerPACParameterHandler : ParameterHandlerBase
    {
        public ValidateServerPACParameterHandler(IParameter parameter)
            : base(parameter)
        { }

        public override string CaptureRegEx
        {
            get { return "(?<tag>ACQUIRE_PAC) (?<value>\\w*)"; }
        }

        public override string ReplaceRegEx
        {
            get { return "${tag} " + PropertyValue; }
        }
    }
}
