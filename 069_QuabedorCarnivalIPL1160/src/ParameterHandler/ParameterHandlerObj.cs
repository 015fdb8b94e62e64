using Quabedor.Carnival.IPL1160.Shared;

namespace Quabedor.Carnival.IPL1160.ParameterHandler
{
	/// <summary>
	/// Handler whose catch pattern is the string given at construction; it has no combining
	/// pattern.
	/// </summary>
	public class ParameterHandlerObj : ParameterHandlerBase
	{
		#region Fields

		private string _regex;

		#endregion

		#region Constructor

	  /// <summary>
	  /// Initializes a new instance of the <see cref="ParameterHandlerObj"/> class.
	  /// </summary>
	  /// <param name="parameter">The parameter associated with this handler.</param>
	  /// <param name="regex">The regular expression representing this parameter type.</param>
		public ParameterHandlerObj(IParameter parameter, string regex) : base(parameter)
		{
			this._regex = regex;
		}

		#endregion

		#region Methods and Properties

		public override string CatchRegEx
		{
			get
			{
				return this._regex;
			}
		}

		public override string CombineRegEx
		{
			get
			{
				// Null means this handler has no combining pattern.
				return null;
			}
		}
		#endregion
	}
}
