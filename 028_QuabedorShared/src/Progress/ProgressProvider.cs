/*
 * Two event-data classes: one carries an ITask and the other a ProgressManager, each set at
 * construction and read-only.
 */
using System;

namespace Quabedor.Shared.Progress
{
	public class ProgressProviderEventArgs : EventArgs
	{					
		private ITask _task;

		public ProgressProviderEventArgs(ITask task)
		{
			_task = task;
		}

		public ITask Task
		{
			get {return _task;}
		}
	}


	public class PresentationEventArgs : EventArgs
	{					
		ProgressManager _pm;

		public PresentationEventArgs(ProgressManager pm)
		{
			_pm = pm;
		}

		public ProgressManager ProgressManager
		{
			get {return _pm;}
		}
	}
}
