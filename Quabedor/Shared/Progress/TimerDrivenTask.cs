/*
 * A Task whose range is 0 to the given seconds, advanced by a 250 ms System.Timers.Timer that
 * Started switches on and off. Each tick adds the interval to a millisecond total, sets Value to
 * whole seconds and stops the timer once the task is complete.
 */
using System;

namespace Quabedor.Shared.Progress
{
	public class TimerDrivenTask :	Task
	{
		System.Timers.Timer _timer = null;
		double _timeElapsed;
		public TimerDrivenTask(string description, int secondsToComplete, Task.AbortDelegate abortDelegate): 
											base(description, 0, secondsToComplete, abortDelegate)
		{
			_timer = new System.Timers.Timer(250);
			_timer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
		}

		public bool Started
		{
			get {return _timer.Enabled;}
			set 
			{ 
				_timer.Enabled = value; 
			}
		}

		void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			_timeElapsed += _timer.Interval;
			// The cast applies before the division, so 1750 ms elapsed gives Value 1.
			Value = (int)_timeElapsed/1000;
			if (Completed || Value >= MaxValue)
				Started = false;
		}

		public int SecondToComplete
		{
			get { return (int)MaxValue; }
			set { MaxValue = value;}
		}

	} //class
}
