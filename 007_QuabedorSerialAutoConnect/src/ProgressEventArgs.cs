/*
 * Progress report for a scan: Value out of MaxValue, an optional parameter text, and a percentage
 * derived from the two.
 */
namespace Quabedor.SerialAutoConnect
{
	public class ProgressEventArgs
	{
		private int _maxValue = 0;
		private int _value = 0;
		private decimal _percent = 0;
		private string _params = "";
		
		//--------------------------------------------

		public ProgressEventArgs()
		{
			_maxValue = 0;
			_value = 0;
			_percent = 0;
			_params = "";
		}

		//--------------------------------------------
		
		public ProgressEventArgs(ProgressEventArgs args)
		{
			_maxValue = args.MaxValue;
			_value = args.Value;
			_percent = args.PercentReady;
			_params = args.Params;
		}

		//--------------------------------------------
		
		public int MaxValue
		{
			get{return _maxValue;}
			set {_maxValue = value;}
		}

		//--------------------------------------------
		
		public int Value
		{
			get{return _value;}
			set {_value = value;}
		}

		//--------------------------------------------
		
		public int PercentReady
		{
			get
			{
				// Truncates toward zero and gives 0 unless both values are positive, e.g. 35 of
				// 140 gives 25 and 1 of 3 gives 33. Assigning PercentReady has no effect.
				decimal retVal = 0;
				if (_value > 0 && _maxValue > 0)
				{
					retVal = _value * 1.00m / _maxValue * 100;
					return (int)retVal;
				}
				return 0;
			}
			set {}
		}

		//--------------------------------------------
		
		public string Params
		{
			get {return _params;}
			set {_params = value;}
		}
		
		//--------------------------------------------
	}
}
