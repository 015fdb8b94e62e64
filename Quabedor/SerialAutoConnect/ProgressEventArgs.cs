/*
 * Carries scan progress as a current value against a maximum, with a whole-number percentage
 * derived from them and a parameter text.
 */
namespace Quabedor.SerialAutoConnect
{
	public class ProgressEventArgs
	{
		private int		_maxValue;
		private int		_value;
		private decimal	_percent;
		private string	_params;

		//default ctor
		public ProgressEventArgs()
		{
			_maxValue = 0;
			_value = 0;
			_percent = (decimal).00;
			_params = "";
		}

		//copy ctor
		public ProgressEventArgs(ProgressEventArgs args)
		{
			this._maxValue = args.MaxValue;
			this._value = args.Value;
			// The computed percentage is copied into a field, but the getter always recomputes it
			// from Value and MaxValue.
			this._percent = (decimal)args.PercentReady;
			this._params = args.Params;
		}


        #region PROPERTIES
		public int MaxValue
		{
			get{return _maxValue;}
			set{_maxValue = value;}
		}
				

		public int Value
		{
			get{return _value;}
			set{_value = value;}
		}
		

		public int PercentReady
		{
			get
			{
				// Truncated percentage: 7 of 140 gives 5, and 150 of 100 gives 150. Zero or
				// negative inputs give 0, and the setter discards its value.
				decimal percent = (decimal).00;
				if (this._value > 0 && this._maxValue > 0)
				{
					percent = (decimal)this._value * (decimal)1.00 / this._maxValue * 100;
					return (int)percent;
				}
				else
				{
					return 0;
				}
			}
			set{}
		}
		

		public string Params
		{
			get{return _params;}
			set{_params = value;}
		}
		#endregion PROPERTIES
	}
}
