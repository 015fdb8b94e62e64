/*
 * Holds one unit of progress as a value clamped between a minimum and a maximum, with a completed
 * flag, an optional abort callback and a reference to the ProgressManager that accepted it. Once
 * the task is completed, its value sits at the maximum and Value assignments are ignored until
 * Completed is set back to false.
 */
using System;

namespace Quabedor.Shared.Progress
{
	public class Task : ITask
	{
		public delegate void AbortDelegate();

		private AbortDelegate _abortDelegate;
		private string _description = "Just another task...";
		private long _maxValue = 100;
		private long _minValue = 0;
		private long _value = 0;
		private object _tag = null;
		private bool _completed = false;
		private ProgressManager _pm = null;

		public Task(string description, int minValue, int maxValue, AbortDelegate abortDelegate)
		{
			this.Description = description;
			this.MinValue = minValue;
			this.MaxValue = maxValue;
			this._abortDelegate = abortDelegate;
		}

		public string Description
		{
			get	{return this._description;}
			set	{this._description = value;}
		}

		public long MinValue
		{
			get	{return this._minValue;}
			set	{_minValue = value;}
		}

		public long MaxValue
		{
			get	{return this._maxValue;}
			set	{this._maxValue = value;}
		}

		public bool Completed
		{
			get	{return this._completed;}
			// Only the change from false to true snaps the value to MaxValue; setting the flag
			// back to false keeps the current value.
			set
			{
				if(this._completed == false && value == true)
				{
					this._completed = value;
					this._value = this.MaxValue;
				}
				else
				{
					this._completed = value;
				}
			}
		}

		public int PercentageCompleted
		{
            get
            {
                // The value is shifted by MinValue, and MinValue equal to MaxValue counts as 100%.
                // Example: value 50 in 0..200 gives 25.
                long range = MaxValue - MinValue;
                int percentage = range == 0 ? 100 : (int)((100 * (this._value - MinValue)) / range);
                // Reading the percentage has a side effect: 99% or more marks the task completed.
                // Example: value 199 in 0..200 gives 99, which completes the task and moves the
                // value to 200, while this read still returns 99.
                if ((percentage >= 99) && (!Completed))
                    Completed = true;

                return percentage;
            }
		}

		public long Value
		{
			get	{return this._value;}
			set	
			{
				// Ignored once completed. A value above MaxValue is clamped and completes the
				// task, exactly MaxValue does not complete it, and a value below MinValue is
				// raised to MinValue.
				if(this._completed == false)
				{
					this._value = value;

					if(this._value > this.MaxValue)
					{
						this._value = this.MaxValue;
						this.Completed = true;
					}
					else if(this._value < this.MinValue)
					{
						this._value = this.MinValue;
					}
				}
			}
		}

		public ProgressManager ProgressManager
		{
			get	{return this._pm;}
		}

		/// <summary>
		/// Set by ProgressManager.AddTask when the task is accepted.
		/// </summary>
		internal void SetServingProgressManager(ProgressManager pm)
		{
			this._pm = pm;
		}

		public object Tag
		{
			get {return this._tag;}
			set {this._tag = value;}
		}

		public void Abort()
		{
			if(_abortDelegate != null)
				_abortDelegate();
		}
	}
}
