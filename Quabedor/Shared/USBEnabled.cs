/*
 * Decides from a firmware string whether USB is enabled. The text after the first space is cut
 * back to its leading digits and single dots, then parsed as a Version. USB is disabled only for
 * 8.x or 2.x below minor 75 and for 10.x below minor 2.
 */
using System;

namespace Quabedor.Shared
{
	public class USBEnabled
	{
		public USBEnabled(string firmware)
		{
			// With no space, IndexOf gives -1, so pos is 0 and the whole string is used.
			int pos = firmware.IndexOf((char) ' ') + 1;
			int length = (firmware.Length - pos);
			Version version = null;
			string v = firmware.Substring(pos, length);           
			bool lastDecimal  = true;
			bool result = true;
			for (int i=0; i < v.Length; i++)
			{
				try
				{
					if (v[i] == '.' )
					{
						// Two dots in a row end the version there, so "8..5" becomes "8".
						if (lastDecimal)
						{
							v = v.Substring(0, i);
							break;
						}
						else
						{
							lastDecimal = true;
							continue;
						}
					}
					lastDecimal = false;
					string temp = new String(v[i], 1);
					int tempi = int.Parse(temp);
				}
				catch
				{
					v = v.Substring(0, i);
					break;
				}
			}
			try
			{
				version = new Version(v);
			}
			catch
			{
				result = false;
			}
			// Text that fails to parse as a Version leaves USB enabled; for "8.70", Major 8 and
			// Minor 70 disable it.
			_usbEnabled = true;
			if (result)
			{
				if (version.Major == 8)
				{
					if (version.Minor < 75)
						_usbEnabled = false;
				}
				else if (version.Major == 2)
				{
					if (version.Minor < 75)
						_usbEnabled = false;
				}
				else if (version.Major == 10 &&
					version.Minor < 2)
					_usbEnabled = false;
			}
				
        
		}
        

		private bool _usbEnabled;


        public bool Enabled
        {
            get { return _usbEnabled; }
        }
	}
}
