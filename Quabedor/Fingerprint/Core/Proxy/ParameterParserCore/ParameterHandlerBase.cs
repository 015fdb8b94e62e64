using System;
using System.Text.RegularExpressions;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    /// <summary>
    /// Base class for the parameter handlers.  This base class provides default implementations for methods needed by derived classes.
    /// To inject and capture the data; Derived classes only need to implement the property and define regular expressions for capturing and 
    /// injecting values from the printer data.
    /// </summary>
    public abstract class ParameterHandlerBase
    {
        /// <summary>
        /// Both delegates bind to the parameter passed in, so reads and writes always go through
        /// that object.
        /// </summary>
        private GetValueDelegate    _getValue;
        private SetValueDelegate    _setValue;
        private IParameter          _parameter;

        /// <summary>
        /// Create a parameter handler that is associated with a Parameter object.
        /// </summary>
        /// <param name="parameter">IParameter object that the handler is associated with</param>
        public ParameterHandlerBase(IParameter parameter)
        {
            _parameter = parameter;
            // Throws if parameter is null, since the method group needs an instance.
            _getValue = new GetValueDelegate(_parameter.ToString);
            _setValue = new SetValueDelegate(_parameter.FromString);
        }

        /// <summary>
        /// Capture the parameter value from the printer response.
        /// </summary>
        /// <param name="expression">printer response</param>
        public virtual void Capture(string expression)
        {
            // perform the capture regular expression
            Match match = Regex.Match(expression, CaptureRegEx);
            
            // if the capture regular expression was successful...
            if (match.Success)
            {
                // ...set the value for the associated Parameter object
                string value = match.Groups["value"].Value.TrimEnd('\r', '\n');
                // special case for SSID 
                if (CaptureRegEx.IndexOf("<tag>SSID") >= 0)
                {
                    // SSID values may span several lines; only the first line is kept, with
                    // carriage returns stripped first so "\r\n" splits at the same point as "\n".
                    value = value.Replace("\r", "");
                    int index = value.IndexOf("\n");
                    if (index >= 0)
                        value = value.Substring(0, index);
                }
                // Writes through FromString on the parameter; captured text must be in printer
                // value form.
                PropertyValue = value;
            }
            else
                throw new System.ApplicationException("Failed to capture data for " + this.GetType().Name);
        }

        /// <summary>
        /// Inject the parameter value into the the printer format.
        /// </summary>
        /// <param name="expression">printer format</param>
        /// <returns>String formatted for the printer</returns>
        public string Inject(string expression)
        {
            string result;

            // Match reg expr first 
            Match match = Regex.Match(expression, CaptureRegEx, RegexOptions.Multiline);
            // Checked first so a missing setting raises an error instead of silently returning the
            // text unchanged.
            if (match.Success)
            {
                Regex re = new Regex(CaptureRegEx, RegexOptions.Multiline);
                // Only the first occurrence is replaced; a later line with the same tag stays
                // untouched.
                result = re.Replace(expression, ReplaceRegEx, 1); // only can replace the first match
                return result;
            }

            // The exception names the concrete handler type, which identifies the setting that
            // failed.
            throw new System.ApplicationException("Failed to inject data from " + this.GetType().Name);
            
        }

        /// <summary>
        /// Capture writes through this property and ReplaceRegEx reads it, so replacement text
        /// always carries the parameter's current value.
        /// </summary>
        protected string PropertyValue
        {
            get
            {
                if (_getValue != null)
                    return _getValue();
                else
                    throw new System.ApplicationException("No Property associated to " + this.GetType().Name);
            }
            set
            {
                if (_setValue != null)
                    _setValue(value);
                else
                    throw new System.ApplicationException("No Property associated to " + this.GetType().Name);
            }
        }
        
        /// <summary>
        /// Must define named groups "tag" and "value"; Capture reads "value" and replacement texts
        /// reuse "${tag}".
        /// </summary>
        public abstract string CaptureRegEx { get; }
        public abstract string ReplaceRegEx { get; }

        public IParameter ParameterObj { get { return _parameter; } }

        public delegate string GetValueDelegate();
        public delegate void SetValueDelegate(string expression);

    }
}
