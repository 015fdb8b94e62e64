/*
 * Acts as a reusable slot in the ProgressManager list and forwards every property and Abort to the
 * Task it holds. When empty it reads as blank: empty description, zero values and percentage, not
 * completed, and no manager or tag, while its setters and Abort do nothing. ProgressManager fills
 * the first empty slot on AddTask. On RemoveTask it marks the held Task completed instead of
 * clearing the slot.
 */
using System;

namespace Quabedor.Shared.Progress
{
	public class TaskPlaceholder : ITask
	{
		private Task _task;

		public Task Task
		{
			get{return this._task;}
			// Assigned by ProgressManager.AddTask; setting it to null makes the slot count as free
			// again.
			set{this._task = value;}
		}

		public string Description
		{
			get
			{
				if(this._task != null)
					return this._task.Description;

				return "";
			}
			set
			{
				if(this._task != null)
					this._task.Description = value;
			}
		}

		public long MinValue
		{
			get
			{
				if(this._task != null)
					return this._task.MinValue;

				return 0;
			}
			set
			{
				if(this._task != null)
					this._task.MinValue = value;
			}
		}

		public long MaxValue
		{
			get
			{
				if(this._task != null)
					return this._task.MaxValue;

				return 0;
			}
			set
			{
				if(this._task != null)
					this._task.MaxValue = value;
			}

		}

		public bool Completed
		{
			get
			{
				if(this._task != null)
					return this._task.Completed;

				return false;
			}
			set
			{
				if(this._task != null)
					this._task.Completed = value;
			}

		}

		public int PercentageCompleted
		{
			get
			{
				if(this._task != null)
					return this._task.PercentageCompleted;

				return 0;
			}
		}

		public long Value
		{
			get
			{
				if(this._task != null)
					return this._task.Value;

				return 0;
			}
			set
			{
				if(this._task != null)
					this._task.Value = value;
			}
		}

		public ProgressManager ProgressManager
		{
			get
			{
				if(this._task != null)
					return this._task.ProgressManager;

				return null;
			}
		}

		public object Tag
		{
			get
			{
				if(this._task != null)
					return this._task.Tag;

				return null;
			}
			set
			{
				if(this._task != null)
					this._task.Tag = value;
			}
		}

		public void Abort()
		{
			if(this._task != null)
				this._task.Abort();
		}
	}
}
