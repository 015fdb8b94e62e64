/*
 * Advances a task by whole elapsed seconds from its own 250 ms timer, over the range 0 to
 * secondsToComplete; counting begins only when Started is set to true.
 */
using System;
using System.Timers;

namespace Quabedor.Shared.Progress
{
	public class TimerDrivenTask : Task
	{
		private double _timeElapsed;
		private System.Timers.Timer _timer;

		public TimerDrivenTask(string description, int secondsToComplete, Task.AbortDelegate abortDelegate) : base(description, 0, secondsToComplete, abortDelegate)
		{
			_timer = new System.Timers.Timer(250);
			_timer.Elapsed +=new ElapsedEventHandler(_timer_Elapsed);
		}

		public bool Started
		{
			get
			{
				return _timer.Enabled;
			}
			set
			{
				_timer.Enabled = value;
			}
		}

		public int SecondToComplete
		{
			set
			{
				this.MaxValue = value;
			}
			get
			{
				return (int) this.MaxValue;
			}
		}

		private void _timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			_timeElapsed += _timer.Interval;
			// The cast applies before dividing, so integer division gives whole seconds; for
			// example, 10 ticks make 2500 ms and Value 2. The timer stops once the task is
			// completed or the value reaches the maximum, and ticks arrive on a thread-pool
			// thread.
			this.Value = (int) _timeElapsed / 1000;

			if(this.Completed || this.Value >= this.MaxValue)
				Started = false;
		}
	}
}
