/*
 * Swaps the value after a WEP1 to WEP4 keyword for PropertyValue. The abstract handler builds its
 * capture pattern from the slot number its subclass passes, so each subclass targets one numbered
 * keyword.
 */
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
    public abstract class WepParameterHandler : ParameterHandlerBase
    {
		#region Fields
		
		private int _index;
		
		#endregion
		
		#region Constructors
		
		public WepParameterHandler(int index, IParameter parameter) : base(parameter)
		{
			_index = index;
		}		
		
		#endregion
				
		#region Properties
		
		public override string CaptureRegEx
		{
			get
			{
				// For slot 3 the pattern is (?<tag>WEP3) (?<value>[\w\*]*). The required space
				// keeps it from matching inside WEP_KEY or WEP30, and the value may be empty or
				// contain asterisks.
				return string.Format(@"(?<tag>WEP{0}) (?<value>[\w\*]*)", _index.ToString());
			}
		}
		
		public override string ReplaceRegEx
		{
			get
			{
				return "${tag} " + this.PropertyValue;
			}
		}

        #endregion Properties
    }
	
	public class Wep1ParameterHandler : WepParameterHandler
	{
		#region Constructors
		
		public Wep1ParameterHandler(IParameter parameter) : base(1, parameter)
		{
		}		
		
		#endregion
	}

    public class Wep2ParameterHandler : WepParameterHandler
    {
		#region Constructors
		
		public Wep2ParameterHandler(IParameter parameter) : base(2, parameter)
		{
		}		
		
		#endregion
	}

    public class Wep3ParameterHandler : WepParameterHandler
    {
		#region Constructors
		
		public Wep3ParameterHandler(IParameter parameter) : base(3, parameter)
		{
		}		
		
		#endregion
	}

    public class Wep4ParameterHandler : WepParameterHandler
    {
		#region Constructors
		
		public Wep4ParameterHandler(IParameter parameter) : base(4, parameter)
		{
		}		
		
		#endregion
	}
}
