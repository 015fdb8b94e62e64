/*
 * Declares the progress event delegate and its argument class. The class carries a current count,
 * a maximum count, a free-form parameter string and a whole-number percentage derived from the two
 * counts.
 */
namespace Quabedor.SerialAutoConnect
{
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

	/// <summary>
	/// Event argument for progress event.
	/// </summary>
	public class ProgressEventArgs
	{
		private int _maxValue;
		private int _value;
		private decimal _percent;
		private string  _params;

		public ProgressEventArgs()
		{
			_maxValue = 0;
			_value = 0;
			_percent = 0.00M;
			_params = "";
		}

		public ProgressEventArgs(ProgressEventArgs args)
		{
			_maxValue = args.MaxValue;
			_value = args.Value;
			_percent = args.PercentReady;
			_params = args.Params;
		}

		public int MaxValue 
		{
			get
			{
				return _maxValue;
			}
			set
			{
				_maxValue = value;
			}
		}

		public int Value 
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		/// <summary>
		/// Computed as Value divided by MaxValue times 100, then truncated: 1 of 3 gives 33.33, so
		/// 33, and 5 of 4 gives 125. Zero or negative counts give 0, and the empty setter leaves
		/// the result tied to the counts.
		/// </summary>
		public int PercentReady 
		{
			get
			{
				decimal percent = 0.00M;
				if(_value > 0 && _maxValue > 0)
				{
					percent = (decimal)(_value) * 1.00M/(decimal)(_maxValue)*100M;
					return (int)percent;
				}
				return 0;
			}
			set
			{
			}
		}
		
		public string Params
		{
			get
			{
				return _params;
			}
			set
			{
				_params = value;
			}
		}

	}
}
