/*
 * Links one IParameter to a pattern in a configuration text. Capture copies the first match's
 * value group into the parameter through its FromString. Inject rewrites the first match using
 * ReplaceRegEx, which reads the parameter through its ToString. Subclasses supply only the two
 * patterns and may override Decode. Both methods throw ApplicationException when nothing matches,
 * and ParameterParser catches that for each handler.
 */
using System;
using System.Text.RegularExpressions;

namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for ParameterHandlerBase.
	/// </summary>
	public abstract class ParameterHandlerBase
	{
		#region Delegates
		public delegate string GetValueDelegate();
		public delegate void   SetValueDelegate(string expression);
		#endregion Delegates

		#region Private
		GetValueDelegate _getValue;
		SetValueDelegate _setValue;
		IParameter _parameter;
		#endregion Private

		#region Public
		public abstract string CaptureRegEx {get;}
		public abstract string ReplaceRegEx {get;}

		public ParameterHandlerBase(IParameter parameter)
		{
			_parameter = parameter;
			_getValue = new GetValueDelegate(_parameter.ToString);
			_setValue = new SetValueDelegate(_parameter.FromString);
		}

		public void Capture(string expression)
		{
			// Unlike Inject, this match has no Multiline option, so a '$' in a pattern means the
			// end of the text here but the end of any line in Inject.
			Match match = Regex.Match(expression, CaptureRegEx);
			if (match.Success)
			{
				string newValue = match.Groups["value"].Value;
				// Trailing CR and LF characters are dropped, so "abc\r\n" is stored as "abc".
				string trimmedValue = newValue.TrimEnd(new char[] {'\r', '\n'});
				PropertyValue = Decode(trimmedValue);
				return;
			}
			throw new ApplicationException("Failed to capture data for " + this.GetType().Name);
		}

		/// <summary>
		/// The captured text as the parameter takes it: unchanged, unless a handler reads an
		/// encoded form.
		/// </summary>
		protected virtual string Decode(string value)
		{
			return value;
		}

		public string Inject(string expression)
		{
			string newString;
			Match match = Regex.Match(expression, CaptureRegEx, RegexOptions.Multiline);
			if (match.Success)
			{
				Regex newRegex = new Regex(CaptureRegEx, RegexOptions.Multiline);
				// A count of 1 replaces only the first match, the same one the check above found.
				newString = newRegex.Replace(expression, ReplaceRegEx, 1);
				return newString;
			}
			throw new ApplicationException("Failed to inject data from " + this.GetType().Name);
		}
		#endregion Public

		#region Properties
		protected string PropertyValue
		{
			set
			{
				if (_setValue != null)
					_setValue(value);
				else
					throw new ApplicationException("No Property associated to " + this.GetType().Name);
			}
			get
			{
				if (_getValue != null)
					return _getValue();
				else
					throw new ApplicationException("No Property associated to " + this.GetType().Name);
			}
		}

		public IParameter ParameterObj { get { return _parameter; } }
		#endregion Properties
	}
}
