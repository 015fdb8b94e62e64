using Quabedor.Carnival.IPL1160.Shared;

namespace Quabedor.Carnival.IPL1160.ParameterHandler
{
	/// <summary>
	/// Base for one printer setting: pairs a catch pattern with read/write calls bound to a single
	/// IParameter, so the parser never needs to know the setting's type.
	/// </summary>
	public abstract class ParameterHandlerBase
	{
		#region Fields

		private ReadParameterDelegate _readHandler;
		private WriteParameterDelegate _writeHandler;

		#endregion

		#region Constructor

	  /// <summary>
	  /// Initializes a new instance of the <see cref="ParameterHandlerBase"/> class.
	  /// </summary>
	  /// <param name="parameter">The parameter belonging to this handler.</param>
		public ParameterHandlerBase(IParameter parameter)
		{
			// Binding the delegates here fixes the handler to this parameter object for life; Read
			// and Write always reach the instance passed in.
			this._readHandler = new ReadParameterDelegate(parameter.ToString);
			this._writeHandler = new WriteParameterDelegate(parameter.FromString);
		}

		#endregion

		#region Methods and Properties

		/// <summary>
		/// Pattern must define a named group "value"; the parser writes only that group's text.
		/// </summary>
		public abstract string CatchRegEx { get; }

		public abstract string CombineRegEx { get; }

	  /// <summary>
	  /// Use the read handler to get the value off the parameter object as a string.
	  /// </summary>
	  /// <returns>The parameter object's value as a string.</returns>
		public string Read()
		{
			string handlerValue = null;

			// Returns null rather than throwing when no read handler is set.
			if(this._readHandler != null)
			{
				handlerValue = this._readHandler();
			}

			return handlerValue;
		}

		/// <summary>
		/// Use the write handler to set the value in the parameter given its string value.
		/// </summary>
		/// <param name="expression">The value to set the parameter to.</param>
		public void Write(string expression)
		{
			if(this._writeHandler != null)
			{
				this._writeHandler(expression);
			}
		}

		#endregion
	}
}
