/*
 * Binds one IParameter to two delegates made in the constructor, so Read returns the parameter's
 * text through its ToString and Write passes a string to its FromString; subclasses supply the
 * patterns that find the value.
 */
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.ParameterHandler
{
	public abstract class ParameterHandlerBase
	{
		private ReadParameterDelegate _readHandler = null;
		private WriteParameterDelegate _writeHandler = null;

		public ParameterHandlerBase(IParameter parameter)
		{
			// Create handler for the object
			this._readHandler = new ReadParameterDelegate(parameter.ToString);
			this._writeHandler = new WriteParameterDelegate(parameter.FromString);
		}

		public abstract string CatchRegEx
		{
			get;
		}

		public abstract string CombineRegEx
		{
			get;
		}

		public string Read()
		{
			string retVal = null;

			if (this._readHandler != null)
				retVal = this._readHandler();

			return retVal;
		}

		public void Write(string expression)
		{
			if (this._writeHandler != null)
				this._writeHandler(expression);
		}
	}
}
