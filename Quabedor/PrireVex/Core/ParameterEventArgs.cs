using System;

namespace Quabedor.PrireVex.Core
{
	/// <summary>
	/// Carries one parameter to event handlers; the value is fixed at construction.
	/// </summary>
	public class ParameterEventArgs : EventArgs 
	{
		private IParameter _parameter;

		public ParameterEventArgs(IParameter parameter)
		{
			_parameter = parameter;
		}
		public IParameter Parameter
		{
			get { return _parameter; }
		}
	}
}
