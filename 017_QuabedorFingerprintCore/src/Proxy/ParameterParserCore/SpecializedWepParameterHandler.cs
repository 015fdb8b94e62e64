/*
 * Reads and rewrites one of four WEP keys in the device's reply text. A shared base class builds
 * its capture pattern from a key index, and the four small subclasses fix that index at 1, 2, 3 or
 * 4, so each handler reads only its own WEPn tag. On write, the matched tag is kept and the new
 * key value is placed after it.
 */
using Quabedor.Fingerprint;

namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Parameter handler for a "Specialized WEP key (##)" parameter.
	/// </summary>
	public abstract class WepParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// Key number inserted into the tag pattern; the subclasses pass 1 to 4, and it stays 0
		/// only if a caller passes 0.
		/// </summary>
		private int _index = 0;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="index">The WEP key index that will is represented by this parameter (1, 2, 3, or 4).</param>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public WepParameterHandler(int index, IParameter parameter) : base(parameter)
		{
			// This index is set once here, and CaptureRegEx reads it every time it builds the
			// pattern.
			_index = index;
		}


		/// <summary>
		/// Gets the Regular Expression that will be used to parse captures from the Parameter's response text.
		/// Subclasses should override this property to apply descendant specific parsing.
		/// </summary>
		public override string CaptureRegEx
		{
			get
			{
				// With _index 3 this builds "(?<tag>WEP3) (?<value>[\w\*]*)". The value may
				// contain letters, digits, underscores and asterisks, and it may be empty, so
				// "WEP3 " with nothing after it still matches with an empty value.
				return string.Format(@"(?<tag>WEP{0}) (?<value>[\w\*]*)", _index.ToString());
			}
		}


		/// <summary>
		/// Gets the Regular Expression that will be used to build the string to be sent to the WPS for the
		/// parameter's new value(s).
		/// Subclasses should override this property to apply descendant specific string replacement.
		/// </summary>
		public override string ReplaceRegEx
		{
			get
			{
				// ${tag} puts back the captured WEPn tag, so the index never needs to be repeated
				// here.
				return "${tag} " + this.PropertyValue;
			}
		}
	}

	/// <summary>
	/// Parameter handler for the "Specialized WEP Key" #1 parameter.
	/// </summary>
	public class Wep1ParameterHandler : WepParameterHandler
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public Wep1ParameterHandler(IParameter parameter) : base(1, parameter)
		{
		}
	}

	/// <summary>
	/// Parameter handler for the "Specialized WEP Key" #2 parameter.
	/// </summary>
	public class Wep2ParameterHandler : WepParameterHandler
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public Wep2ParameterHandler(IParameter parameter) : base(2, parameter)
		{
		}
	}

	/// <summary>
	/// Parameter handler for the "Specialized WEP Key" #3 parameter.
	/// </summary>
	public class Wep3ParameterHandler : WepParameterHandler
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public Wep3ParameterHandler(IParameter parameter) : base(3, parameter)
		{
		}
	}

	/// <summary>
	/// Parameter handler for the "Specialized WEP Key" #4 parameter.
	/// </summary>
	public class Wep4ParameterHandler : WepParameterHandler
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">The parameter that we will be handling.</param>
		public Wep4ParameterHandler(IParameter parameter) : base(4, parameter)
		{
		}
	}
}
