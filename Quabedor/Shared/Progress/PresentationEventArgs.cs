using System;

namespace Quabedor.Shared.Progress
{
	/// <summary>
	/// An event args class used to show a <see cref="ProgressManager"/>
	/// to a <see cref="ProgressView"/>
	/// </summary>
	public class PresentationEventArgs : EventArgs
	{
		private ProgressManager _pm;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="pm">ProgressManager presented</param>
		public PresentationEventArgs(ProgressManager pm)
		{
			_pm = pm;
		}

		/// <summary>
		/// Access the ProgressManager being presented.
		/// </summary>
		public ProgressManager ProgressManager
		{
			get 
			{
				return _pm;
			}
		}
	}
}
