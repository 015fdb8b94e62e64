/*
 * Carries one IParameter as an event payload, fixed at construction and read-only afterwards.
 */
using System;
using Quabedor.Shared;

namespace Quabedor.HCD.Core
{
	public class ParameterEventArgs : EventArgs
	{
		private IParameter _parameter;

		public ParameterEventArgs(IParameter parameter)
		{
			this._parameter = parameter;
		}

		public IParameter Parameter
		{
			get { return _parameter; }
		}
	}
}
