/*
 * Handles one of four community fields in a TRAP_COM= list whose fields are runs of word
 * characters or + separated by the literal text %2C+. The index each subclass passes (1 to 4)
 * decides which field the capture names value. The remaining fields become value1 to value3, left
 * to right, and the replacement puts them back around PropertyValue.
 */
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Proxy.ParameterParserCore;

namespace Quabedor.DALDEBEX.Core.Proxy.ParameterParserCore
{
	public abstract class TrapCommunityParameterHandler : ParameterHandlerBase
	{
		/// <summary>
		/// Only indexes 1 to 4 have patterns; any other value yields null from both properties.
		/// </summary>
		private int _index;
		public TrapCommunityParameterHandler(int index, IParameter parameter) : base(parameter) 
		{
			_index = index;
		}

		public override string CaptureRegEx
		{
			get
			{
				string rtnValue = null;
				switch(_index)
				{
					case 1:
						rtnValue = @"(?<tag>TRAP_COM=)((?<value>[\w+]+)%2C\+(?<value1>[\w+]+)%2C\+(?<value2>[\w+]+)%2C\+(?<value3>[\w+]+))";
						break;
					case 2:
						rtnValue = @"(?<tag>TRAP_COM=)((?<value1>[\w+]+)%2C\+(?<value>[\w+]+)%2C\+(?<value2>[\w+]+)%2C\+(?<value3>[\w+]+))";
						break;
					case 3:
						rtnValue = @"(?<tag>TRAP_COM=)((?<value1>[\w+]+)%2C\+(?<value2>[\w+]+)%2C\+(?<value>[\w+]+)%2C\+(?<value3>[\w+]+))";
						break;
					case 4:
						rtnValue = @"(?<tag>TRAP_COM=)((?<value1>[\w+]+)%2C\+(?<value2>[\w+]+)%2C\+(?<value3>[\w+]+)%2C\+(?<value>[\w+]+))";
						break;

				}
				return rtnValue; 
			}
		}

		public override string ReplaceRegEx
		{
			get
			{
				string retValue = null;
				// With index 4 and PropertyValue pub, TRAP_COM=a%2C+b%2C+c%2C+d captures d and
				// becomes TRAP_COM=a,b,c,pub. The replacement separates the fields with plain
				// commas.
				switch (_index)
				{
					case 1:
						retValue = @"${tag}" + PropertyValue + ",${value1},${value2},${value3}";
						break;
					case 2:
						retValue = @"${tag}${value1}," + PropertyValue + ",${value2},${value3}";
						break;
					case 3:
						retValue = @"${tag}${value1},${value2}," + PropertyValue + ",${value3}";
						break;
					case 4:
						retValue = @"${tag}${value1},${value2},${value3}," + PropertyValue;
						break;
				}
				return retValue;
			}
		}
	}

	public class TrapCommunity1ParameterHandler : TrapCommunityParameterHandler
	{
		public TrapCommunity1ParameterHandler(IParameter parameter)
			: base(1, parameter)
		{
		}

	}

	public class TrapCommunity2ParameterHandler : TrapCommunityParameterHandler
	{
		public TrapCommunity2ParameterHandler(IParameter parameter)
			: base(2, parameter)
		{
		}

	}

	public class TrapCommunity3ParameterHandler : TrapCommunityParameterHandler
	{
		public TrapCommunity3ParameterHandler(IParameter parameter)
			: base(3, parameter)
		{
		}

	}

	public class TrapCommunity4ParameterHandler : TrapCommunityParameterHandler
	{
		public TrapCommunity4ParameterHandler(IParameter parameter)
			: base(4, parameter)
		{
		}

	}
}
