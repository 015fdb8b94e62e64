using System;

namespace Quabedor.Shared
{
	public class USBEnabled
	{
		bool _usbEnabled;

		/// <summary>
		/// The version is read from the text after the first space, or from the whole text if there
		/// is no space. The scan keeps digits and single dots and cuts at the first other character
		/// or at a second dot in a row. Example: "V 8.70a" gives "8.70", which is major 8, minor 70
		/// and disables USB.
		/// </summary>
		public USBEnabled(string firmware)
		{
			bool conversionOk = true;

			_usbEnabled = true;
			int decimalPointIndex = firmware.IndexOf(' ') + 1;
			int length = firmware.Length - decimalPointIndex;
			Version firmwareVersion = null;
			string version = firmware.Substring(decimalPointIndex, length);
			bool lastDotFound = true;
			for(int i = 0; i < version.Length; i++)
			{
				try
				{
					if(version[i] == '.') 
					{
						if(lastDotFound)
						{
							version = version.Substring(0, i);
							break;
						}
						lastDotFound = true;
						continue;
					}
					else
					{
						lastDotFound = false;
					}
					string tmp = "" + version[i];
					int.Parse(tmp);
				}
				catch
				{
					version = version.Substring(0, i);
					break;
				}
			}
			// Text that Version cannot parse, such as a lone number or a trailing dot, leaves USB
			// enabled.
			try
			{
				firmwareVersion = new Version(version);
			}
			catch
			{
				conversionOk = false;				
			}
			_usbEnabled = true;
			// Majors 8 and 2 need minor 75 or more, major 10 needs minor 2 or more, and any other
			// major is enabled.
			if(conversionOk)
			{
				if(firmwareVersion.Major == 8)
				{
					if(firmwareVersion.Minor < 75)
					{
						_usbEnabled  = false;
						return;
					}
				}
				else if(firmwareVersion.Major == 2)
				{
					if(firmwareVersion.Minor < 75)
					{
						_usbEnabled = false;
						return;
					}
				}
				else if(firmwareVersion.Major == 10)
				{
					if(firmwareVersion.Minor < 2)
					{
						_usbEnabled = false;
					}
				}
			}
		}

		public bool Enabled
		{
			get
			{
				return _usbEnabled;
			}
		}
	}
}
