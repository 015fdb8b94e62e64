using System;
using System.Collections;
using System.Timers;



namespace Quabedor.Shared.Progress
{
	public class ProgressManager
	{
		#region Definitions
			public delegate void PresentationEventHandler(object sender, PresentationEventArgs e);

			public event PresentationEventHandler InitPresentation;
			public event PresentationEventHandler QuitPresentation;
			public event PresentationEventHandler Changed;
		#endregion

		#region Private Members
			bool		_progressRunning;
			Timer		_timer;
			double		_elapsedMilliSecs;
			ArrayList	_taskList = new ArrayList();
			bool		_privateProgress;
			static ProgressManager _instance = null;
		#endregion

		#region Constructor
		private ProgressManager()
		{
			_timer = new Timer(100);
			_timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
		}
		#endregion

		#region AddTask

			public static ProgressManager GetInstance()
			{
				if (_instance == null)
				{
					_instance = new ProgressManager();
				}
				return _instance;
			}

			/// <summary>
			/// Add a new task for progress bar presentation.
			/// 2 Situations:
			///		Add a "normal" Task
			///		Add a placeholder for a more complex Task (possibly containing one or more subtasks).
			///		Used when a (complex) Task is used in new thread.
			/// </summary>
			/// <param name="task">The new task to add</param>
			/// <returns>The index of the new task in the task colection</returns>
			public int AddTask(ITask task)
			{
				lock (_taskList)
				{
					int intReturn = 0;
					//Used when add placeholder and Task will be later added to the placeholder. The new Task could be a subtask of another complex task.
					if (task is TaskPlaceholder)
					{
						intReturn = _taskList.Add(task);
					}
					else if (task is Task)
					{
						((Task)task).SetServingProgressManager(this);
					
						//Try to find a PlaceHolder with a NULL in the Task property so that the new Task is added to this PlaceHolder. Otherwise add the task "as is"
						TaskPlaceholder tphFree = GetFreeTaskPlaceHolder();
						if (tphFree != null)
						{
							tphFree.Task = (Task)task;
							// When a placeholder is filled, the value returned is the total entry
							// count, empty placeholders included.
							intReturn = this.CountTaskCol;
						}
						else
						{
							intReturn = _taskList.Add(task);
						}
						// Placeholders alone never start the timer; at least one real task is
						// needed.
						if (this.CountTask>0)
							Start();
					}
					return intReturn;
				}
			}

			private TaskPlaceholder GetFreeTaskPlaceHolder()
			{
				TaskPlaceholder tphFree = null;
				foreach (ITask task in _taskList)
				{
					// Only a placeholder that has no task yet is free; the first one in list order
					// is filled.
					if (task is TaskPlaceholder && ((TaskPlaceholder)task).Task == null)
					{
						tphFree = (TaskPlaceholder)task;
						break;
					}
				}
				return tphFree;
			}

			/// <summary>
			/// Returns the real TAsk count (Placeholder with NULL in Task property is not counted
			/// </summary>
			public int CountTask
			{
				get 
				{
					int intCount = 0;
					foreach (ITask task in _taskList)
					{
						if (task is TaskPlaceholder)
						{
							if (((TaskPlaceholder)task).Task != null)
							{
								intCount++;
							}
						}
						else if (task is Task)
						{
							intCount++;
						}
					}
					return intCount;

				}
			}
			/// <summary>
			/// Returns the total count (including the PLaceholders with NULL in the Task property
			/// Needed because information must be transfered from the calling thread to the presentation
			/// </summary>
			public int CountTaskCol
			{
				get 
				{
					return _taskList.Count;
				}
			}
		#endregion

		#region Event processing

		public void AddTask(object sender, ProgressProviderEventArgs e)
		{
			AddTask(e.Task);
		}

		public void RemoveTask(ITask task)
		{
			
			lock (_taskList)
			{
				// A task held by a placeholder is not in the list itself, so it is not removed;
				// its placeholder is only marked completed and stays in the list.
				if (_taskList.Contains(task))
				{
					_taskList.Remove(task);
				}
				else
				{
					foreach (ITask itask in _taskList) 
					{
						if (itask is TaskPlaceholder)
						{
							TaskPlaceholder tph = (TaskPlaceholder)itask;
							if (tph != null && tph.Task != null && tph.Task.Equals(task))
							{
								tph.Completed = true;
								break;
							}
						}
					};
				}

				//Count real task (not the placeholder with NULL in 'Task'
				if (this.CountTask == 0)
				{
					Stop();
				}
			}
			
		}
		public bool TaskExists(ITask task)
		{
			return _taskList.Contains(task);
		}

		public void KillTask(object sender, ProgressProviderEventArgs e)
		{
			RemoveTask(e.Task);
		}
		#endregion

		#region Properties
		public ITask GetCurrentTask1()
		{
			lock (_taskList)
			{
				// Scans from the newest entry back and picks the first task with a Value above
				// zero; entries without progress fall back to the oldest entry.
				for (int i=_taskList.Count-1; i>=0; i--)
				{
					if (_taskList[i] is TaskPlaceholder)
					{
						TaskPlaceholder tph = (TaskPlaceholder)_taskList[i];
	
						if (tph.Task!=null)
						{
							Task t = tph.Task;
							
							
							if (t.Value > 0)
								return t;
						}
					}
					else if (((Task)_taskList[i]).Value>0)
					{
						return (ITask)_taskList[i]; 
					}
				}
				if (_taskList.Count > 0)
				{
					return (ITask)_taskList[0]; 
				}
				else
				{
					// With no entries, a completed task at 100 is returned so callers never get
					// null.
					Task t = new Task("Ready", 0, 100, null);
					t.Completed = true;
					t.Value = 100;
					return t;
				}
			}
		}

		public ITask GetCurrentTask()
		{
			lock (_taskList)
			{
				//This will return the first uncompleted task
				foreach (ITask itask in _taskList)
				{
					if (itask is TaskPlaceholder)
					{
						TaskPlaceholder tph = (TaskPlaceholder)itask;
						if (tph.Task != null)
						{
							if (tph.Completed == false)
							{
								// The placeholder itself is returned, not the task it holds; empty
								// placeholders are skipped.
								return tph; 
							}
						}
					}
					else if (itask.Completed == false)
					{
						return itask; 
					}
				}
				// With no uncompleted task, a task already marked completed is returned instead of
				// null.
				TimerDrivenTask t = new TimerDrivenTask(AppCfg.Globals.GetString("ProgressManager_GetCurrentTask_CheckingPrinterStatus"), 10, null);
				t.Completed = true;
				return t;
			}
		}
		#endregion

		#region public methods
		public void ClearAllTasks()
		{
			lock (_taskList)
			{
				_taskList.Clear();
				Stop();
			}
		}
		#endregion

		#region Abort
		public void Abort()
		{
			try
			{
				if (_progressRunning)
				{
					_progressRunning = false;
					// Unlike Stop, this does not raise QuitPresentation.
					_timer.Stop();
				}

				lock (_taskList) 
				{
					// An exception from one task's Abort leaves the loop, so later tasks are not
					// aborted.
					foreach (ITask task in _taskList) 
					{
						task.Abort();
					}
				}
			}
			catch(Exception)
			{
			}
		}
		#endregion

		#region public properties

			public bool IsRunning
			{
				get 
				{
					return this._progressRunning;
				}
			}

		/// <summary>
		/// Empty placeholders add 0% but still count in the divisor, and integer division
		/// truncates: tasks at 50% and 100% plus one empty placeholder give 150 / 3 = 50.
		/// </summary>
		public int PercentageCompleted
		{
			get
			{
				lock (_taskList)
				{
					if (_taskList.Count == 0)
					{
						return 100;
					}
					else
					{
						int totTask = 0;
						foreach (ITask itask in _taskList) 
						{
							if (itask is TaskPlaceholder)
							{
								TaskPlaceholder tph = (TaskPlaceholder)itask;
								if (tph.Task != null)
								{
									totTask += itask.PercentageCompleted;
								}
							}
							else
							{
								totTask += itask.PercentageCompleted;
							}
						}
						return totTask / _taskList.Count;
					}
				}
			}
		}
			public double ElapsedTime
			{
				get 
				{
					return this._elapsedMilliSecs;
				}
			}
			public double EstimatedRemainingTime
			{
				get 
				{
					double result = 0;
					try 
					{
						int pct = this.PercentageCompleted;
						if (pct > 0)
							result = this._elapsedMilliSecs / pct * (100 - pct);
					}
					catch 
					{
						result = 0;
					}
					return result;
				}
			}
			public bool PrivateProgress
			{
				get 
				{
					return _privateProgress;
				}
				set
				{
					_privateProgress = value;
				}
			}
		#endregion

		#region Event handling
			#region Events raised to a higher level
				protected void OnInitPresentation(object sender, PresentationEventArgs e) 
				{
					// Only the opening is suppressed for private progress; QuitPresentation is
					// still raised.
					if (!_privateProgress)
					{
						try
						{
							if (InitPresentation != null)
								InitPresentation(sender, e); 
						}
						catch{}
					}
				}
			
				protected void OnQuitPresentation(object sender, PresentationEventArgs e) 
				{
					try
					{
						if (QuitPresentation != null)
							QuitPresentation(sender, e); 
					}
					catch{}
				}
				protected void OnChanged(object sender, PresentationEventArgs e) 
				{
					// Ticks arriving before Start sets the flag or after Stop clears it raise
					// nothing.
					if (_progressRunning)
					{
						try
						{
							lock(Changed)
							{
							if (Changed != null)
								Changed(sender, e);
							}
						}
						catch{}

						return;
					}
				}
			#endregion
		#endregion

		#region Helper
			private void Start()
			{
				if (_taskList.Count > 0 && !_progressRunning)
				{
					// Elapsed time restarts from zero each time the display opens.
					this._elapsedMilliSecs = 0;
					this._timer.Start();
					this._progressRunning = true;
					OnInitPresentation(this, new PresentationEventArgs(this));
				}
			}
			private void Stop()
			{
				if (_progressRunning)
				{
					// The flag is cleared before the timer stops so a late tick raises no Changed.
					this._progressRunning = false;
					this._timer.Stop();
					OnQuitPresentation(this, new PresentationEventArgs(this));
				}
			}
		#endregion

		#region Timer event handling
		/// <summary>
		/// Runs on a thread-pool thread, so Changed handlers are not called on the UI thread.
		/// </summary>
		private void _timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Time advances by the 100 ms interval per tick: 25 ticks give 2500 ms.
			this._elapsedMilliSecs += this._timer.Interval;
			this.OnChanged(this, new PresentationEventArgs(this));
		}
		#endregion

	}
}
