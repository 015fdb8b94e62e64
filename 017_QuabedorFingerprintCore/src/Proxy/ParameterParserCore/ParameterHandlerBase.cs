/*
 * Maps one parameter to and from a line of printer text using a regex pair supplied by a subclass.
 * Capture finds the first match, takes its value group without trailing CR and LF, and hands it to
 * the parameter's FromString. Inject rewrites the last match in a text with a replacement built
 * from the parameter's current ToString text.
 */
using System;
using System.Text.RegularExpressions;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public abstract class ParameterHandlerBase
	{
		public delegate string GetValueDelegate();
		public delegate void SetValueDelegate(string expression);

		private GetValueDelegate		_getValue;
		private SetValueDelegate		_setValue;
		private IParameter				_parameter;

		public ParameterHandlerBase(IParameter parameter)
		{
			// extracts a result R from C
			_parameter=parameter;
			// Both delegates are bound once to the given parameter, so a null parameter fails here
			// and the delegates are never null after construction.
			_getValue = new GetValueDelegate(_parameter.ToString);
			_setValue = new SetValueDelegate(_parameter.FromString);
		}

		// C which is a general exrpession to search from
		public void Capture(string expression)
		{
			Match match=Regex.Match(expression, this.CaptureRegEx);

			if(match.Success)
			{
				// never forget the cart-return/newline-feeds, truncate them
				// from value
				string updatedExpression=match.Groups["value"].Value;
				string truncExpression=updatedExpression.TrimEnd(new char[] {'\r','\n' });
				PropertyValue=truncExpression;
			}
			else
			{
				throw new ApplicationException("Failed to capture data for " +
					this.GetType().Name);
			}
		}

		// P which is an updated expression in same format as C
		public string Inject(string expression)
		{
			string updatedExpression;

			// RightToLeft makes both this check and the single replacement below act on the last
			// match in the text, whereas Capture reads the first.
			Match match=Regex.Match(expression, this.CaptureRegEx, RegexOptions.RightToLeft);

			if(match.Success)
			{
				Regex reg=new Regex(this.CaptureRegEx, RegexOptions.RightToLeft);
				// A count of 1 limits the rewrite to that one match; ReplaceRegEx is read here, so
				// it reflects the parameter's value at call time.
				updatedExpression = reg.Replace(expression, this.ReplaceRegEx, 1);

				return updatedExpression;
			}
			else
			{
				throw new ApplicationException("Failed to inject data from " +
					this.GetType().Name);
			}
		}

		protected string PropertyValue
		{
			get 
			{
				if(_getValue != null)
				{
					return _getValue();
				}
				else
				{
					throw new ApplicationException("No Property associated to " +
						this.GetType().Name);
				}
			}
			set 
			{
				if(_setValue != null)
				{
					_setValue(value);
				}
				else
				{
					throw new ApplicationException("No Property associated to " +
						this.GetType().Name);
				}
			}
		}

		public abstract string CaptureRegEx
		{
			get; // get capture RegEx pattern
		}

		public abstract string ReplaceRegEx
		{
			get; // get replace RegEx pattern
		}

		public IParameter ParameterObj
		{
			get {return _parameter; }
		}
	}
}
