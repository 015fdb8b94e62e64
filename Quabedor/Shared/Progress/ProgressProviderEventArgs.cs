using System;

namespace Quabedor.Shared.Progress
{
	/// <summary>
	/// An event args class used to show a <see cref="Task"/> to a <see cref="ProgressProvider"/>
	/// </summary>
	public class ProgressProviderEventArgs : EventArgs
	{
		private ITask _task;

		/// <summary>
		/// Constructor which creates the event arguments pass the task that will be shown and started.
		/// </summary>
		/// <param name="task"></param>
		public ProgressProviderEventArgs(ITask task)
		{
			_task = task;
		}

		/// <summary>
		/// Access the task to be shown in the <see cref="ProgressProvider"/>.
		/// </summary>
		public ITask Task
		{
			get 
			{
				return _task;
			}
		}
	}
}
