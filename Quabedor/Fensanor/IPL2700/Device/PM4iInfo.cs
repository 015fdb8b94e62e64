using System;
using System.Drawing;
using System.Text.RegularExpressions;

using Quabedor.Communication;
using Quabedor.Discovery;
using Quabedor.Shared;
using Quabedor.Fensanor.IPL2700.Shared;
using Quabedor.Communication.Discovery;
using Img = Quabedor.Shared.Images.Image;
using Quabedor.Shared.Identification;

using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Quabedor.Fensanor.IPL2700.Device
{
	/// <summary>
	/// Describes the PM4i running IPL firmware for discovery, serial setup and identification, and
	/// creates PM4i device objects.
	/// </summary>
	public class PM4iInfo : IDeviceInfo, IDiscoveryInfo, ISerialSupport, IIdentification
	{
		private DiscoveryConditionCol _conditions;
        private PrintHead _printHead203;
        private PrintHead _printHead300;

        public PM4iInfo()
		{
			_conditions = new DiscoveryConditionCol();
            _printHead203 = new PrintHead(4, 8, 5);
            _printHead300 = new PrintHead(4, 6, 5);

			// The following conditions are enough to recognize a PM4i
			// with IPL Firmware
			DiscoveryCondition cond_1 = new RequiredCondition(
				typeof(SysDescRequest), new Regex("PM4i", 
				RegexOptions.IgnoreCase), 
				new GetTopOwnerDelegate(GetObject));

			// The firmware pattern comes from the virtual GetFirmware, so a subclass that
			// overrides it changes what this condition accepts, even though it runs from the base
			// constructor.
			DiscoveryCondition cond_2 = new RequiredCondition(
				typeof(InterpreterVersionRequest), new Regex(GetFirmware(), 
				RegexOptions.IgnoreCase), 
				new GetTopOwnerDelegate(GetObject));

			DiscoveryCondition cond_3 = new EvaluatedCondition(
				typeof(RTelnetPortRequest), new Regex("9100", 
				RegexOptions.IgnoreCase), 
				new GetTopOwnerDelegate(GetObject));

			DiscoveryCondition cond_4 = new EvaluatedCondition(
				typeof(SysStatusRequest), new Regex(@"[0-9]", 
				RegexOptions.IgnoreCase), 
				new GetTopOwnerDelegate(GetObject));

			DiscoveryCondition cond_5 = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(GetObject));
	

			// The order sets the indices, and GetFirstCondition relies on the SysDescRequest
			// condition staying at index 0.
			_conditions.AddRange(new DiscoveryCondition[] {cond_1, 
															  cond_2,
															  cond_3,
															  cond_4,
															  cond_5}, true);

		}

		#region IDeviceInfo Members
		
		public string GetPlatform()
		{
			return "Fensanor";
		}
	
		/// <summary>
		/// Gets the device alias
		/// </summary>
		/// <returns>
		/// A string containing the device alias
		/// </returns>
		public virtual string GetAlias()
		{
			return "";
		}

		/// <summary>
		/// Gets the IPL firmware
		/// </summary>
		/// <returns>
		/// A string containing the IPL firmware name
		/// </returns>
#region version
		public virtual string GetFirmware()
		{
			// This is a regular expression, not display text: \s+ allows any run of whitespace,
			// and each unescaped '.' matches any character, so "IPL 2x70x0" also matches.
			return @"IPL\s+2.70.0";
		}
		
		public string Firmware
		{
			get
			{
				// Converts the pattern into readable text. "IPL\s+2.70.0" becomes "IPL 2.70.0",
				// and the Regex.Replace below then collapses any remaining whitespace runs into
				// one space.
				string firmware = GetFirmware().Replace(@"\s+", " ");

				firmware = Regex.Replace(firmware, @"\s+", " ");

				return firmware;
			}
		}
#endregion

		public System.Drawing.Image Image
		{
			get
			{
				return Img.LoadImage ("PM4i.png");
			}
		}

		public string description
		{
			get
			{
				return "";
			}
		}
		
		/// <summary>
		/// Creates a PM4i
		/// </summary>
		/// <returns>
		/// An IDevice object that represents the PM4i
		/// </returns>
		public virtual IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo, IConnectionInfo configuration)
		{
			// Both print head descriptions are shared by every device this instance creates and
			// are never copied here.
			return new PM4i(DataPath, deviceInfo, configuration, _printHead203, _printHead300);
		}

		public virtual IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo)
		{
			return new PM4i(DataPath, deviceInfo, _printHead203, _printHead300);
		}

		/// <summary>
		/// Gets the device model string
		/// </summary>
		/// <returns>
		/// The model string eg.: EasyCoder PM4i
		/// </returns>
		public string Model
		{
			get
			{
				return "EasyCoder PM4i";
			}
		}
	
		public string DeviceId
		{
			get
			{
				return "ECPM4A";
			}
		}

		/// <summary>
		/// Evaluates discovery requests
		/// </summary>
		/// <param name="request">
		/// The request to evaluate
		/// </param>
		/// <returns>
		/// An Evaluation object
		/// </returns>
		public Evaluation EvaluateRequest(Request request)
		{
			if(request is RTelnetPortRequest)
			{
				// int.Parse throws on a value that is not an integer, and a port of 0 or less is
				// rated None. The condition's "9100" pattern only matches the text and does not
				// limit the port number.
				if(int.Parse((string)request.Value) > 0)
					return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
				else
					return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
			}
			
			if(request is SysStatusRequest)
			{
				// Throws on a non-numeric status. Codes outside 1 to 8 are reported as "Unknown",
				// the same as code 1.
				int value = int.Parse((string)request.Value);
				string status = "";

				switch(value) 
				{
					case 1 :
						status = "Unknown";
						break;
					case 2 :
						status = "Other";
						break;
					case 3 :
						status = "Running";
						break;
					case 4 :
						status = "Idle";
						break;
					case 5 :
						status = "Warning";
						break;
					case 6 :
						status = "Testing";
						break;
					case 7 :
						status = "Down";
						break;
					case 8 :
						status = "Setup";
						break;
                    default :
						status = "Unknown";
						break;
				}

				// The status evaluation is always Optimal, so any numeric status counts as a match
				// whatever state it names.
				return new Evaluation(request, ReturnLevel.Success, status, InfoType.Status);
			}

			if(request is SysDescRequest)
			{
				// Uses the same case-insensitive "PM4i" test as the first condition, so this
				// evaluation and that condition always agree.
				if(new Regex("PM4i", RegexOptions.IgnoreCase).IsMatch((string)request.Value))
					return new Evaluation(request, ReturnLevel.Success, Model, InfoType.Model);
				else
					return new Evaluation(request, ReturnLevel.Error, Model, InfoType.Model);
			}	

			if(request is InterpreterVersionRequest)
			{
				if(new Regex(GetFirmware(), RegexOptions.IgnoreCase).IsMatch((string)request.Value))
					return new Evaluation(request, ReturnLevel.Success, 
						(string)request.Value, InfoType.Firmware);
				else
					return new Evaluation(request, ReturnLevel.Error, 
						(string)request.Value, InfoType.Firmware);
			}

			if(request is NameRequest)
			{
				return new Evaluation(request, ReturnLevel.Success, 
					(string)request.Value, InfoType.Name);
			}

			// Null means this class does not evaluate that request type.
			return null;
		}
	
		/// <summary>
		/// Gets the instance
		/// </summary>
		/// <returns>
		/// PM4i
		/// </returns>
		public object GetObject()
		{
			return this;
		}
	
		public DiscoveryCondition GetFirstCondition()
		{
			return _conditions.Item(0);
		}

		/// <summary>
		/// Gets the discovery conditions
		/// </summary>
		/// <returns>
		/// A DiscoveryConditionCol object
		/// </returns>
		public DiscoveryConditionCol Conditions
		{
			get
			{
				return _conditions;
			}
		}

		/// <summary>
		/// Gets available stop bits
		/// </summary>
		/// <returns>
		/// An array of 1 or 2
		/// </returns>
		public int[] Stopbits
		{
			get
			{
				return new int[] {1,2};
			}
		}

		/// <summary>
		/// Gets available baudrates
		/// </summary>
		/// <returns>
		/// An array of supported baud rates
		/// </returns>
		public int[] Baudrates
		{
			get
			{
				return new int[] {2400, 4800, 9600, 19200, 38400, 57600, 115200};
			}
		}

		/// <summary>
		/// Gets the strings sent for detecting
		/// </summary>
		/// <returns>
		/// An array of detection strings
		/// </returns>
		public string[] DetectionSendString
		{
			get
			{
				// The query is framed by the control bytes 0x02 and 0x03. The matching reply is
				// "IPL" in DetectionReplyString, and the two arrays are paired by index.
				return new string[] {"\x02\x1b.y,echo 'IPL'\x03"};
			}
		}

		public string[] DetectionReplyString
		{
			get
			{
				return new string[] {"IPL"};
			}
		}

		/// <summary>
		/// Gets available parities
		/// </summary>
		/// <returns>
		/// An array of strings containing supported parities
		/// </returns>
		public string[] Parities
		{
			get
			{
				return new string[] {"none", "even", "odd", "space"};
			}
		}

		/// <summary>
		/// Gets available databits
		/// </summary>
		/// <returns>
		/// An array of 7 or 8
		/// </returns>
		public int[] Databits
		{
			get
			{
				return new int[] {7,8};
			}
		}

        public IdentificationQuerySet QuerySet
        {
            get
            {
                IdentificationQuerySet qs = new IdentificationQuerySet();
                qs.FirmwareQuery    = new FirmwareQuery(this);
                qs.IdQuery          = new IdQuery(this);
                // The "PM4i" text here must stay in step with the model match in the discovery
                // conditions.
                qs.ModelQuery       = new ModelQuery(this, "PM4i");
                return qs;
            }
        }

		public IDeviceInfo DeviceInfo
		{
			get
			{
				return this;
			}
		}

		public HelloQuery HelloQuery
		{
			get
			{
				return new HelloIPLQuery(this);
			}
		}
		
		#endregion
	}
}
