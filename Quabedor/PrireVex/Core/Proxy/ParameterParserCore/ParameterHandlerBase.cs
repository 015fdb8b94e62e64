/*
 * Base for handlers that move one parameter value between device text and an IParameter. A
 * subclass supplies CaptureRegEx, which must define a group named "value", and ReplaceRegEx, a
 * replacement pattern. Capture reads that group into the parameter through its FromString, and
 * Inject rewrites the first match in a text. PropertyValue routes reads to the parameter's
 * ToString and writes to its FromString.
 */
using System;
using System.Text.RegularExpressions;

namespace Quabedor.PrireVex.Core.Proxy.ParameterParserCore
{

	public abstract class ParameterHandlerBase
	{
		public delegate string GetValueDelegate();
		public delegate void SetValueDelegate(string expression);

		private GetValueDelegate _getValue = null;
		private SetValueDelegate _setValue = null;
		private IParameter _parameter = null;

		public abstract string CaptureRegEx
		{
			get;
		}

		public abstract string ReplaceRegEx
		{
			get;
		}

		public ParameterHandlerBase(IParameter parameter)
		{
			_parameter = parameter;
			_getValue = new GetValueDelegate(_parameter.ToString);
			_setValue = new SetValueDelegate(_parameter.FromString);
		}

		/// <summary>
		/// Capture matches without RegexOptions.Multiline, so ^ and $ refer to the whole text here,
		/// unlike in Inject. Trailing CR and LF are stripped before the value is stored, and a
		/// failed match throws ApplicationException.
		/// </summary>
		public void Capture(string expression)
		{
			Match m = Regex.Match(expression, CaptureRegEx);
			if(m.Success)
			{
				string value = m.Groups["value"].Value;
				PropertyValue = value.TrimEnd('\r', '\n');
			}
			else
				throw new ApplicationException("Failed to capture data for " + this.GetType().Name);
		}

		public string Inject(string expression)
		{
			Match m = Regex.Match(expression, CaptureRegEx, RegexOptions.Multiline);
			if(m.Success)
			{
				Regex r = new Regex(CaptureRegEx, RegexOptions.Multiline);
				// Only the first match is replaced, and ReplaceRegEx can use Regex substitutions
				// such as ${value}.
				return r.Replace(expression, ReplaceRegEx, 1);
			}
			else
				throw new ApplicationException("Failed to inject data from " + this.GetType().Name);
		}

		protected string PropertyValue
		{
			get
			{
				if(_getValue != null)
					return _getValue();
				throw new ApplicationException("No Property associated to " + this.GetType().Name);
			}

			set
			{
				if(_setValue != null)
					_setValue(value);
				else
					throw new ApplicationException("No Property associated to " + this.GetType().Name);
			}
		}
		public IParameter ParameterObj
		{
			get
			{return _parameter;}
		}

	}

}
