/*
 * Routes Read and Write through one parameter's ToString and FromString via delegates, while
 * subclasses supply the CatchRegEx and CombineRegEx patterns.
 */
using Quabedor.TALRETOR.IPL1000.Shared;

namespace Quabedor.TALRETOR.IPL1000.ParameterHandler
{
	public abstract class ParameterHandlerBase
	{
		ReadParameterDelegate	_readHandler;
		WriteParameterDelegate	_writeHandler;

		public ParameterHandlerBase(IParameter parameter)
		{
			// Both delegates bind to this parameter instance, so later reads and writes always
			// reach that object.
			_readHandler = new ReadParameterDelegate(parameter.ToString);
			_writeHandler = new WriteParameterDelegate(parameter.FromString);
		}

		/// <summary>
		/// Reads the parameter from the device and returns its value.
		/// </summary>
		/// <returns>the parameter's value</returns>
		public string Read()
		{
			string ret=null;
			if (_readHandler != null)
			{
				ret = _readHandler();
			}
			return ret;
		}
		/// <summary>
		/// The parameter is written into the device.
		/// </summary>
		/// <param name="expression"></param>
		public void Write(string expression)
		{
			if (_writeHandler != null)
			{
				_writeHandler(expression);
			}
		}

		public abstract string CatchRegEx		
		{
			get;
		}

		public abstract string CombineRegEx
		{
			get;
		}
	}
}
