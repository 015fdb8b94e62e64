/*
 * Describes the PF8d model for network discovery, serial detection and identification. The
 * constructor builds five discovery conditions, each handing back this object through GetObject,
 * and EvaluateRequest turns the raw value of a matching request into an Evaluation with a level
 * and display text. GetFirmware supplies the regex used both by the firmware condition and by
 * EvaluateRequest, and Firmware derives display text from it, so an override changes all three.
 * CreateDevice builds PF8d devices bound to this object, and QuerySet and HelloQuery hand out
 * queries whose origin is this object.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using Quabedor.Communication;
using Quabedor.Communication.Discovery;
using Quabedor.PrireVex.Core;
using Quabedor.PrireVex.Core.Device;
using Quabedor.Fingerprint.Core.Discovery;
using Quabedor.Discovery;
using Quabedor.Shared;
using Quabedor.Shared.Images;
using Quabedor.Shared.Identification;

namespace Quabedor.Gallarex.DaldeBex710.Device
{
	public class PF8dInfo :  IDeviceInfo, IDiscoveryInfo, ISerialSupport, IIdentification
	{
		/// <summary>
		/// Filled once in the constructor, in the order platform, firmware, telnet port, status,
		/// name.
		/// </summary>
		private DiscoveryConditionCol _conditions;
		
		public PF8dInfo()
		{
			_conditions = new DiscoveryConditionCol();
			// The system description must contain "PF8d" in any letter case.
			DiscoveryCondition platformCondition = new RequiredCondition(
				typeof(SysDescRequest),
				new Regex("PF8d", RegexOptions.IgnoreCase),
				new GetTopOwnerDelegate(GetObject)
				);

			// GetFirmware is virtual and is called here, inside the constructor, so a subclass
			// override runs before that subclass's own constructor body has run.
			DiscoveryCondition firmwareCondition = new RequiredCondition(
				typeof(InterpreterVersionRequest),
				new Regex(GetFirmware(), RegexOptions.IgnoreCase),
				new GetTopOwnerDelegate(GetObject)
				);

			// Matches any reply containing "9100" anywhere, not only that exact value.
			DiscoveryCondition telnetPortCondition = new EvaluatedCondition(
				typeof(RTelnetPortRequest),
				new Regex("9100", RegexOptions.IgnoreCase),
				new GetTopOwnerDelegate(GetObject)
				);

			// Any reply containing at least one digit matches.
			DiscoveryCondition printerStatusCondition = new EvaluatedCondition(
				typeof(SysStatusRequest),
				new Regex("[0-9]", RegexOptions.IgnoreCase),
				new GetTopOwnerDelegate(GetObject)
				);

			// Takes no pattern; the name is only collected for display.
			DiscoveryCondition nameCondition = new InformationalCondition(
				typeof(NameRequest),
				null,
				new GetTopOwnerDelegate(GetObject)
				);

			_conditions.AddRange(new DiscoveryCondition[] { platformCondition, firmwareCondition, telnetPortCondition, printerStatusCondition,nameCondition }, true);
		}

		
		#region IDeviceInfo Member

    /// <summary>
    /// With the defaults this reads "Create PF8d running DaldeBex 7.10."
    /// </summary>
    public override string ToString()
    {
      return string.Format("Create {0} running {1}.",Model,Firmware);
    }

    public string GetPlatform()
    {
      return "Gallarex";
    }

		public virtual string GetAlias()
		{
			return "";
    }

		public string description
		{
			get{return "";}
		}

		public System.Drawing.Image Image
		{
			get{return Quabedor.Shared.Images.Image.loadFileResourceStream("PF8d.png");}
		}

		/// <summary>
		/// The pattern has no anchors and needs at least one whitespace, so "DaldeBex 7.10.2"
		/// matches but "DaldeBex7.10" does not.
		/// </summary>
		public virtual string GetFirmware()
		{
			return @"DaldeBex\s+7.10";
		}

		public string Firmware
		{
			get
			{
				// Turns the regex into display text, "DaldeBex 7.10"; an override must keep the
				// literal "\s+" for this to work.
				return GetFirmware().Replace(@"\s+", " ");
			}
		}

		/// <summary>
		/// The device is built with this object as its info, without connection details.
		/// </summary>
		public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
		{
			return new Quabedor.Gallarex.DaldeBex710.Device.PF8d(dataPath, this);
		}

		public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
		{
			return new Quabedor.Gallarex.DaldeBex710.Device.PF8d(dataPath, this, connectionInfo);
		}

		public string Model
		{
			get{return "PF8d";}
		}

		public string DeviceId
		{
			get{return "ECPF8dA";}
		}

		/// <summary>
		/// Evaluates a discovery request
		/// </summary>
		/// <param name="request">specific request</param>
		public Evaluation EvaluateRequest ( Request request)
		{
			// A non-numeric or null value makes Int32.Parse throw out of this method, since
			// nothing here catches it; zero or negative ports give Error.
			if ( request is RTelnetPortRequest)
			{
				int evaluatedPort = Int32.Parse((string)request.Value);
				if(evaluatedPort > 0)
					return new Evaluation(request, ReturnLevel.Success, (string) request.Value, InfoType.TCPPort);
				return new Evaluation(request, ReturnLevel.Error, (string) request.Value, InfoType.TCPPort);
			}
      
			if(request is SysStatusRequest)
			{
				string readIn = string.Empty;
				int indikator = -1;
				string returnstring="";

				try
				{
					// Uses the first run of digits, so "status 3" gives 3 and "Running"; with no
					// digits Value is empty, Parse throws, the catch keeps -1 and the default case
					// yields "Unknown".
					readIn = Regex.Match((string)request.Value,@"\d+").Value;
					indikator = Int32.Parse(readIn);
				}
				catch(Exception)
				{
				}
				// Code 1 and every value outside 1 to 8 both yield "Unknown", and the evaluation
				// is always Success.
				switch (indikator) 
				{
					case 1:
						returnstring = "Unknown";
						break;
					case 2:
						returnstring = "Other";	
						break;
					case 3:
						returnstring = "Running";	
						break;
					case 4:
						returnstring = "Idle";	
						break;
					case 5:
						returnstring = "Warning";	
						break;
					case 6:
						returnstring = "Testing";	
						break;
					case 7:
						returnstring = "Down";	
						break;
					case 8:
						returnstring = "Setup";	
						break;													
					default:
						returnstring = "Unknown";
						break;
				}

				return new Evaluation(request, ReturnLevel.Success, returnstring, InfoType.Status);
			}

			// Both outcomes report the fixed Model; only the level differs.
			if (request is SysDescRequest)
			{
				Regex pattern = new Regex("PF8d", RegexOptions.IgnoreCase);
				if (pattern.IsMatch((string)request.Value))
				{
					return new Evaluation(request, ReturnLevel.Success, Model, InfoType.Model);
				}
				else
				{
					return new Evaluation(request, ReturnLevel.Error, Model, InfoType.Model);
				}
			}
			// On a match the display text Firmware is reported; otherwise the raw reply is passed
			// back.
			if (request is InterpreterVersionRequest)
			{
				Regex pattern = new Regex(GetFirmware(), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				if (pattern.IsMatch((string)request.Value))
				{
					return new Evaluation(request, ReturnLevel.Success, Firmware, InfoType.Firmware);
				}
				else
				{
					return new Evaluation(request, ReturnLevel.Error, (string) request.Value, InfoType.Firmware);
				}
			}
			if (request is NameRequest)
			{
				return new Evaluation(request, ReturnLevel.Success, (string) request.Value, InfoType.Name);
			}
			// Any other request type gives null.
			return null;
		}

		/// <summary>
		/// Target of every condition's delegate, returning this object.
		/// </summary>
		public object GetObject()
		{
			return this;
		}

		public DiscoveryCondition GetFirstCondition()
		{
			return _conditions.Item(0);
		}

		public DiscoveryConditionCol Conditions
		{
			get
			{
				return _conditions;
			}
		}

		#endregion

		#region ISerialSupport Member

		/// <summary>
		/// Each serial getter builds a new array on every call.
		/// </summary>
		public int[] Stopbits
		{
			get	{return new int[] {1,2};}
		}

		public int[] Baudrates
		{
			get	{return new int[] {2400,4800,9600,19200,38400,57600,115200};}
		}

		public string[] DetectionSendString
		{
			get	{return new string[] {"?hello"};}
		}

		public string[] DetectionReplyString
		{
			get	{return new string[] {"hello"};}
		}

		public string[] Parities
		{
			get {return new string[] {"none","even","odd","mark","space"};}
		}

		public int[] Databits
		{
			get {return new int[] {7,8};}
		}

		#endregion

		#region IIdentification Member

    /// <summary>
    /// A new set with new queries is built on each access, all with this object as origin.
    /// </summary>
    public IdentificationQuerySet QuerySet
    {
      get
      {
        IdentificationQuerySet idq = new IdentificationQuerySet();
        idq.FirmwareQuery = new FirmwareQuery(this);
        idq.IdQuery = new IdQuery(this);
        idq.ModelQuery = new ModelQuery(this);

        return idq;
      }
    }

    public IDeviceInfo DeviceInfo
    {
      get { return this; }
    }

    public HelloQuery HelloQuery
    {
      get { return new HelloFPQuery(this); }
    }

		#endregion
	}
}
