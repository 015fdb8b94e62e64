namespace Quabedor.Shared
{
	/// <summary>
	/// PrintSet uses the PrintHead class to represent the printhead of the printer.
	/// One of the important features of the printhead is the printhead speed.
	/// </summary>
	public class PrintHead
	{
		public PrintHead(int minSpeed, int maxSpeed, int defaultSpeed)
		{
			_minSpeed = minSpeed;
			_maxSpeed = maxSpeed;
			_defaultSpeed = defaultSpeed;
			// The head counts as adjustable only when the min and max speeds differ. Speeds are
			// not otherwise checked, so the default may fall outside the range.
			_enabled = ! (_minSpeed == _maxSpeed);
		}

		public bool Enabled
		{
			get
			{
				return _enabled;
			}
		}

		/// <summary>
		/// Access the minimum printhead speed.
		/// </summary>
		public int MinSpeed
		{
			get
			{
				return _minSpeed;
			}
		}

		/// <summary>
		/// Access the maximum printhead speed.
		/// </summary>
		public int MaxSpeed
		{
			get
			{
				return _maxSpeed;
			}
		}
		/// <summary>
		/// Access the printhead speed the printer is configured to use.
		/// </summary>
		public int DefaultSpeed
		{
			get
			{
				return _defaultSpeed;
			}
		}

		private int _minSpeed;
		private int _maxSpeed;
		private int _defaultSpeed;
		private bool _enabled;
	}
}
