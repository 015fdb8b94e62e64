/*
 * Collects progress tasks in one shared list and turns them into presentation events for a
 * progress display. Callers add Task objects either directly or into reusable TaskPlaceholder
 * slots. The first add starts a 100 ms timer and raises InitPresentation, and each tick adds to
 * the elapsed time and raises Changed while running. When the task count falls to zero, or the
 * list is cleared, the timer stops and QuitPresentation is raised. PercentageCompleted and
 * GetCurrentTask read the list under the same lock that guards adding and removing, and exceptions
 * from event handlers are swallowed.
 */
using System;
using System.Collections;
using System.Timers;

namespace Quabedor.Shared.Progress
{
	public class ProgressManager
	{
		private PresentationEventHandler m_privateInitPresentation;
		/// <summary>
		/// Raised from Start when progress begins, unless PrivateProgress is set.
		/// </summary>
		public event PresentationEventHandler InitPresentation
		{
			// Synchronized locks the instance while a handler is combined into or removed from the
			// private delegate, and the other event accessors do the same.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add { m_privateInitPresentation += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove { m_privateInitPresentation -= value; }
		}

		private PresentationEventHandler m_privateQuitPresentation;
		/// <summary>
		/// Raised from Stop, whatever PrivateProgress is.
		/// </summary>
		public event PresentationEventHandler QuitPresentation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add { m_privateQuitPresentation += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove { m_privateQuitPresentation -= value; }
		}

		private PresentationEventHandler m_privateChanged;
		/// <summary>
		/// Raised on each timer tick while running; System.Timers.Timer calls it on a thread-pool
		/// thread, so handlers run off the UI thread.
		/// </summary>
		public event PresentationEventHandler Changed
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add { m_privateChanged += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove { m_privateChanged -= value; }
		}

		public delegate void PresentationEventHandler(object sender, PresentationEventArgs e);
		/// <summary>
		/// Holds Task entries and TaskPlaceholder slots in insertion order, and is also the lock
		/// object for the methods that lock.
		/// </summary>
		private ArrayList _taskList = new ArrayList();

		private bool _progressRunning = false;
		private System.Timers.Timer _timer;
		/// <summary>
		/// Counted as timer interval times ticks since the last Start, not as measured wall time.
		/// </summary>
		private double _elapsedMilliSecs = 0;
		/// <summary>
		/// When true, only InitPresentation is suppressed; Changed and QuitPresentation still fire.
		/// </summary>
		private bool _privateProgress = false;
		
		private ProgressManager()
		{
			// The timer is only wired here; Start and Stop switch it on and off.
			_timer = new System.Timers.Timer(100);
			_timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
		}

		#region Singleton handling
		private static ProgressManager _instance = null;

		public static ProgressManager GetInstance()
		{
			if(_instance == null)
			{
				_instance = new ProgressManager();

			}
			
			return _instance;
		}
		#endregion
		
		/// <summary>
		/// Placeholders are appended as slots without starting progress. A Task is bound to this
		/// manager, put into the first placeholder whose Task is null or else appended, and then
		/// starts progress. Any other ITask is ignored and 0 is returned. The result is the
		/// ArrayList.Add index when the task is appended, and the list count when a slot was
		/// filled.
		/// </summary>
		public int AddTask(ITask task)
		{
			int res = 0;

			System.Collections.ArrayList sorted = null;
			// The assignment only yields _taskList as the lock object; InitPresentation handlers
			// raised through Start run while this lock is held.
			lock((sorted = _taskList))
			{
				if(task is TaskPlaceholder == false)
				{
					if(task is Task == true)
					{
						((Task) task).SetServingProgressManager(this);

						TaskPlaceholder placeholder = GetFreeTaskPlaceHolder();
						if(placeholder != null)
						{
							placeholder.Task = (Task) task;
							res = this.CountTaskCol;
						}
						else
						{
							res = _taskList.Add(task);
						}

						// Start does nothing once running, so a later add keeps the elapsed time
						// and does not raise InitPresentation again.
						if(this.CountTask > 0 )
							this.Start();
					}
				}
				else
				{
					res = _taskList.Add(task);
				}
			}

			return res;
		}

		/// <summary>
		/// Called under the list lock; returns the first placeholder with no Task, or null when
		/// every slot is filled or none exists.
		/// </summary>
		private TaskPlaceholder GetFreeTaskPlaceHolder()
		{
			TaskPlaceholder res = null;

			foreach(ITask task in _taskList)
			{
				if(task is TaskPlaceholder && ((TaskPlaceholder) task).Task == null)
				{
					res = (TaskPlaceholder) task;
					break;
				}
			}

			return res;
		}

		/// <summary>
		/// Counts directly listed Tasks and placeholders holding a Task, completed or not, and
		/// skips empty slots; it reads the list without taking the lock.
		/// </summary>
		public int CountTask
		{
			get
			{
				int real = 0;
				foreach(ITask task in _taskList)
				{
					if(task is TaskPlaceholder)
					{
						if(((TaskPlaceholder) task).Task != null)
							real++;
					}
					else if(task is Task)
					{
						real++;
					}
				}

				return real;
			}
		}

		/// <summary>
		/// Raw entry count, empty placeholders included.
		/// </summary>
		public int CountTaskCol
		{
			get
			{
				return _taskList.Count;
			}
		}

		/// <summary>
		/// Has the shape of an event handler so it can subscribe to a provider event; it forwards
		/// e.Task.
		/// </summary>
		public void AddTask(object sender, ProgressProviderEventArgs e)
		{
			AddTask(e.Task);
		}

		/// <summary>
		/// A directly listed entry is removed. A Task held in a placeholder is instead marked
		/// completed, which snaps its value to MaxValue, and the slot keeps it, so CountTask still
		/// includes it. Progress stops, raising QuitPresentation under the lock, once CountTask
		/// reaches zero.
		/// </summary>
		public void RemoveTask(ITask task)
		{
			System.Collections.ArrayList sorted = null;
			lock((sorted = _taskList))
			{
				if(_taskList.Contains(task) == true)
				{
					_taskList.Remove(task);
				}
				else
				{
					foreach(ITask tmp in _taskList)
					{
						if(tmp is TaskPlaceholder)
						{
							TaskPlaceholder placeholder = (TaskPlaceholder) tmp;
							if(placeholder != null && placeholder.Task != null && placeholder.Task.Equals(task))
							{
								placeholder.Completed = true;
								break;
							}
						}
					}
				}

				if(this.CountTask == 0)
				{
					Stop();
				}
			}
		}

		/// <summary>
		/// Checks top-level entries only, so a Task held in a placeholder gives false; it does not
		/// lock.
		/// </summary>
		public bool TaskExists(ITask task)
		{
			return _taskList.Contains(task);
		}

		public void KillTask(object sender, ProgressProviderEventArgs e)
		{
			RemoveTask(e.Task);
		}

		/// <summary>
		/// Walks from the newest entry back and returns the first whose Value is above 0. If none
		/// has moved, it returns the first entry, which may be an empty placeholder. With an empty
		/// list it returns a new Task named Ready, completed at 100.
		/// </summary>
		public ITask GetCurrentTask1()
		{
			System.Collections.ArrayList sorted = null;
			lock((sorted = _taskList))
			{
				for(int i = _taskList.Count - 1; i >= 0 ; i--)
				{
					if(_taskList[i] is TaskPlaceholder)
					{
						if(((TaskPlaceholder) _taskList[i]).Task != null)
						{
							Task task = ((TaskPlaceholder) _taskList[i]).Task;
							if(task.Value > 0)
							{
								return task;
							}
						}
					}
					else
					{
						if(((Task) _taskList[i]).Value > 0)
						{
							return (ITask) _taskList[i];
						}
					}
				}

				if(_taskList.Count > 0)
				{
					return (ITask) _taskList[0];
				}

				Task result = new Task("Ready", 0, 100, null);
				result.Completed = true;
				result.Value = 100;

				return result;
			}
		}

		/// <summary>
		/// Returns the first filled, uncompleted entry in list order, so older tasks take
		/// precedence over newer ones.
		/// </summary>
		public ITask GetCurrentTask()
		{
			ITask latestCompleted = null;

            System.Collections.ArrayList sorted = null;
            lock((sorted = _taskList))
            {
                foreach(ITask task in _taskList)
                {
                    if(task is TaskPlaceholder)
                    {
                        if (((TaskPlaceholder)task).Task != null)
                        {
                            if (!task.Completed)
                                return task;
                            else if (latestCompleted == null)
                                latestCompleted = task;
                        }
                    }
                    else
                    {
                        if (!task.Completed)
                            return task;
                        else if (latestCompleted == null)
                            latestCompleted = task;
                    }
                }

                // Reached when the list is empty or every entry is empty or completed. Marking the
                // new TimerDrivenTask completed sets its value to its maximum of 10, and its timer
                // is not started.
                return new TimerDrivenTask("Checking printer status..", 10, null) { Completed = true };
            }
		}

		public void ClearAllTasks()
		{
			System.Collections.ArrayList sorted = null;
			lock((sorted = _taskList))
			{
				_taskList.Clear();
				Stop();
			}
		}

		/// <summary>
		/// Calls Abort on each entry in order, and empty placeholders do nothing. An exception from
		/// one task silently ends the loop, so later tasks are not aborted. The list and the timer
		/// are left as they are.
		/// </summary>
		public void Abort()
		{
			try
			{
				System.Collections.ArrayList sorted = null;
				lock((sorted = _taskList))
				{
					foreach(ITask task in _taskList)
					{
						task.Abort();
					}
				}
			}
			catch(Exception)
			{ }
		}

		public bool IsRunning
		{
			get
			{
				return _progressRunning;
			}
		}

		/// <summary>
		/// Sums the percentages of filled entries and divides by all entries, empty slots included,
		/// using integer division. Example: tasks at 50 and 100 plus one empty placeholder give 150
		/// / 3 = 50. Reading a task's percentage can mark it completed once it reaches 99.
		/// </summary>
		public int PercentageCompleted
		{
			get
			{
				int real = 0;

				System.Collections.ArrayList sorted = null;
				lock((sorted = _taskList))
				{
					// An empty list counts as fully done, which also keeps the division below from
					// dividing by zero.
					if(_taskList.Count == 0)
						return 100;

					foreach(ITask task in _taskList)
					{
						if(task is TaskPlaceholder)
						{
							if(((TaskPlaceholder) task).Task != null)
								real += task.PercentageCompleted;
						}
						else
						{
							real += task.PercentageCompleted;
						}
					}

					return real / _taskList.Count;
				}
			}
		}

		public double ElapsedTime
		{
			get
			{
				return _elapsedMilliSecs;
			}
		}

		/// <summary>
		/// Elapsed milliseconds per percent times the percent still to go; 0 while nothing is
		/// done yet.
		/// </summary>
		public double EstimatedRemainingTime
		{
			get
			{
				double estimatedRemaining = 0;
				try
				{
					// Example: 2000 ms elapsed at 25% gives 2000 / 25 * 75 = 6000 ms. An exception
					// while reading the percentage yields 0.
					int percentage = PercentageCompleted;
					if (percentage > 0)
						estimatedRemaining = _elapsedMilliSecs / percentage * (100 - percentage);
				}
				catch
				{
					estimatedRemaining = 0;
				}

				return estimatedRemaining;
			}
		}

		public bool PrivateProgress
		{
			get { return _privateProgress; }
			set { _privateProgress = value; }
		}

		/// <summary>
		/// Handler exceptions are swallowed, and a throwing handler also keeps later handlers of
		/// the same delegate from running.
		/// </summary>
		protected void OnInitPresentation(object sender, PresentationEventArgs e)
		{
			if(!_privateProgress)
			{
				try
				{
					if(m_privateInitPresentation != null)
						m_privateInitPresentation(sender, e);
				}
				catch
				{
				}
			}
		}

		protected void OnQuitPresentation(object sender, PresentationEventArgs e)
		{
			try
			{
				if(m_privateQuitPresentation != null)
					m_privateQuitPresentation(sender, e);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fires only while running, so a tick that arrives after Stop cleared the flag raises
		/// nothing. The local copy is locked so that concurrent ticks deliver one at a time. With
		/// no subscriber, locking the null copy throws, and the catch turns that into no event.
		/// </summary>
		protected void OnChanged(object sender, PresentationEventArgs e)
		{
			if(_progressRunning)
			{
				try
				{
					PresentationEventHandler handler = m_privateChanged;
					lock(handler)
					{
						if(m_privateChanged != null)
						{
							m_privateChanged(sender, e);
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Needs at least one entry and no run in progress. It resets the elapsed time before
		/// starting the timer so that estimates begin at zero.
		/// </summary>
		private void Start()
		{
			if(_taskList.Count > 0 && !_progressRunning)
			{
				_elapsedMilliSecs = 0;
				_timer.Start();
				_progressRunning = true;
				OnInitPresentation(this, new PresentationEventArgs(this));
			}
		}

		private void Stop()
		{
			if(_progressRunning)
			{
				// The flag is cleared before the timer stops so that a tick already in flight
				// skips Changed.
				_progressRunning = false;
				_timer.Stop();
				OnQuitPresentation(this, new PresentationEventArgs(this));
			}
		}

		private void _timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Adds the configured 100 ms interval rather than measuring the real gap between
			// ticks.
			_elapsedMilliSecs += this._timer.Interval;
			OnChanged(this, new PresentationEventArgs(this));
		}
	}
}
