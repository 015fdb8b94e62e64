/*
 * Handler whose capture pattern is the regex string given at construction; it has no combine
 * pattern, so CombineRegEx is always null.
 */
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.ParameterHandler
{
	public class ParameterHandlerObj : ParameterHandlerBase
	{
		private string _regex;

		public ParameterHandlerObj(IParameter parameter, string regex) : base(parameter)
		{
			this._regex = regex;
		}

		public override string CatchRegEx
		{
			get { return this._regex; }
		}

		public override string CombineRegEx
		{
			get { return null; }
		}
	}
}
