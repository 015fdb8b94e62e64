/*
 * Read-only print head speed limits and default speed, enabled only when the minimum and maximum
 * differ.
 */
namespace Quabedor.Shared
{
    public class PrintHead
    {
        private int _minSpeed;
        private int _maxSpeed;
        private int _defaultSpeed;
        private bool _enabled;

        public PrintHead(int minSpeed, int maxSpeed, int defaultSpeed)
		{
			_minSpeed = minSpeed;
			_maxSpeed = maxSpeed;
			_defaultSpeed = defaultSpeed;
            // For example, min 3 and max 3 give Enabled false, and min 2 and max 6 give true; the
            // default is not checked against the range.
            _enabled = !(_minSpeed == _maxSpeed);
		}

        public bool Enabled
        {
			get {return _enabled;}
		}

		public int MinSpeed
		{
			get {return _minSpeed;}
		}

		public int MaxSpeed
		{
			get {return _maxSpeed;}
		}

		public int DefaultSpeed
		{
			get {return _defaultSpeed;}
		}
	}
}
