/*
 * Uses the given pattern as its catch pattern and has no combine pattern.
 */
using Quabedor.TALRETOR.IPL1000.Shared;

namespace Quabedor.TALRETOR.IPL1000.ParameterHandler
{
	public class ParameterHandlerObj : ParameterHandlerBase
	{
		string _regex;

		public ParameterHandlerObj(IParameter parameter,string regex): base(parameter)
		{
			_regex = regex;
		}

		public override string CatchRegEx		
		{
			get { return _regex;}
		}

		public override string CombineRegEx
		{
			// Null means no combine pattern, so callers must check first.
			get { return null; }
		}
	}
}
