/*
 * Task tracks a job's progress as a long Value kept between MinValue and MaxValue, plus a
 * Completed flag that locks Value once set. Reaching completion, whether by overshooting MaxValue
 * or by reading PercentageCompleted, sets Completed. TaskPlaceholder exposes the same ITask
 * members over a Task that can be assigned later.
 */
using System;

namespace Quabedor.Shared.Progress
{
	public class Task : ITask
	{
		public delegate void AbortDelegate();
		/// <summary>
		/// Called by Abort; when null, Abort does nothing.
		/// </summary>
		AbortDelegate _abortDelegate = null;
		
		long _value = 0;
		object _tag = null;
		/// <summary>
		/// While true, the Value setter ignores writes until Completed is set back to false.
		/// </summary>
		bool _completed = false;

		public Task(string description, int minValue, int maxValue, AbortDelegate abortDelegate)
		{
			Description = description;
			MinValue = minValue;
			MaxValue = maxValue;
			_abortDelegate = abortDelegate;
		}

		string _description;
		public string Description
		{
			get { return _description; }
			set { _description = value;}
		}

		long _minValue = 0;
		public long MinValue
		{
			get { return _minValue; }
			set { _minValue = value; }
		}

		long _maxValue = 100;
		public long MaxValue
		{
			get { return _maxValue; }
			set { _maxValue = value; }
		}


		public bool Completed
		{
			get { return _completed; }
			// On an open task, setting true also moves Value to MaxValue and setting false is
			// ignored; a completed task accepts either value, so false reopens it.
			set 
			{
				if (!_completed)
				{
					if (value)
					{
						_completed = value;
						_value = MaxValue;
					}
				}
				else
				{
					_completed = value;
				}
			}
		}

		public int PercentageCompleted
		{
			get 
			{ 
				// The value is shifted by MinValue, so with Min 0, Max 200 and Value 150 this gives
				// 75; MaxValue equal to MinValue counts as 100%.
				long range = MaxValue - MinValue;
				int temp = range == 0 ? 100 : (int)(100*(_value - MinValue)/range);
				// Reading this property can change state. At 99% or more it marks the task
				// completed, which moves Value to MaxValue: with Min 0, Max 200 and Value 198,
				// this read returns 99 and the next returns 100.
				if (temp >= 99 && !_completed)
				{
					Completed = true;
				}
				return temp;
			}
		}

		public long Value
		{
			get { return _value; }
			set 
			{ 
				if (!_completed)
				{
					_value = value; 
					// Only a value above MaxValue completes the task; exactly MaxValue stays open
					// until PercentageCompleted is read. Later changes to MinValue or MaxValue do
					// not re-clamp the stored value.
					if (_value > MaxValue)
					{ 
						_value = MaxValue; 
						Completed = true;
					}
					else if (_value < MinValue) 
					{ 
						_value = MinValue; 
					}
				}

			}

		}

		ProgressManager _pm = null;
		public ProgressManager ProgressManager
		{
			get { return _pm; }
		}

		/// <summary>
		/// This is the only place the ProgressManager property gets its value.
		/// </summary>
		internal void SetServingProgressManager(ProgressManager pm)
		{
			_pm = pm;
		}

		public object Tag
		{
			get { return _tag; }
			set { _tag = value;}
		}

		public void Abort()
		{
			if (_abortDelegate != null)
				_abortDelegate();
		}
	}

	/// <summary>
	/// Until Task is assigned, getters return empty, zero, false or null defaults, and setters and
	/// Abort do nothing.
	/// </summary>
	public class TaskPlaceholder : ITask
	{
		Task _task = null;
		public TaskPlaceholder()
		{
		}
		public Task Task
		{
			get { return _task; }
			set { _task = value;}
		}

		#region ITask Members

		public string Description
		{
			get 
			{
				if (_task != null) 
					return _task.Description;
				else
					return "";
			}
			set 
			{
				if (_task != null) 
					_task.Description = value;
			}
		}

		public long MinValue
		{
			get 
			{
				if (_task != null) 
					return _task.MinValue;
				else
					return 0;
			}
			set 
			{
				if (_task != null) 
					_task.MinValue = value;
			}
		}

		public long MaxValue
		{
			get 
			{
				if (_task != null) 
					return _task.MaxValue;
				else
					return 0;
			}
			set 
			{
				if (_task != null) 
					_task.MaxValue = value;
			}
		}

		public bool Completed
		{
			get 
			{
				if (_task != null) 
					return _task.Completed;
				else
					return false;
			}
			set 
			{
				if (_task != null) 
					_task.Completed = value;
			}
		}

		public int PercentageCompleted
		{
			get 
			{
				if (_task != null) 
					return _task.PercentageCompleted;
				else
					return 0;
			}
		}
		public long Value
	    {
			get 
			{
				if (_task != null) 
					return _task.Value;
				else
					return 0;
			}
			set 
			{
				if (_task != null) 
					_task.Value = value;
			}
	    }

		public  ProgressManager ProgressManager
		{
			get 
			{ 
				if (_task != null)
					return _task.ProgressManager;
				else
					return null;
			}
		}

		public  object Tag
		{
			get 
			{ return _task != null ? _task.Tag : null; }
			set 
			{ if (_task != null) _task.Tag = value;}
		}

		public void Abort()
		{
			if (_task != null)
				_task.Abort();
		}
		#endregion
	}
}
