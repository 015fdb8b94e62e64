/*
 * Describes the PX6i model for discovery, serial setup and identification, and builds its device
 * object. The constructor builds its condition list from the same model text and firmware pattern
 * that EvaluateRequest checks replies against, so editing GetFirmware affects both. Discovery
 * replies are graded one by one in EvaluateRequest. CreateDevice then passes this instance to the
 * new PX6i as its device info.
 */
using System;
using Quabedor.Shared;
using Quabedor.Discovery;
using Quabedor.Communication.Discovery;
using System.Text.RegularExpressions;
using Quabedor.Shared.Identification;
using Quabedor.Fingerprint.Core.Discovery;

namespace Quabedor.Fensanor.FP860.Device
{
	public class PX6iInfo : Quabedor.Shared.IDeviceInfo, IDiscoveryInfo, Quabedor.Shared.ISerialSupport, Quabedor.Shared.Identification.IIdentification
	{
		/// <summary>
		/// Filled once in the constructor. Element zero is what GetFirstCondition returns, so the
		/// order matters.
		/// </summary>
		private DiscoveryConditionCol _conditions = new DiscoveryConditionCol();

		public PX6iInfo() : base()
		{
			// Model text and firmware version are required matches, port and status are evaluated,
			// and the name is only collected, with no pattern.
			DiscoveryCondition cond = new RequiredCondition(typeof(SysDescRequest), new Regex("PX6i", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
			// Because GetFirmware is virtual and called here during construction, an override also
			// changes this condition.
			DiscoveryCondition cond1 = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex(GetFirmware(), RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
			DiscoveryCondition cond2 = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
			DiscoveryCondition cond3 = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
			DiscoveryCondition cond4 = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(GetObject));
			// The array order fixes the list order, which puts the model-description condition
			// first.
			this._conditions.AddRange(new DiscoveryCondition[] { cond,cond1,cond2,cond3,cond4 }, true);
		}

		public override string ToString()
		{
			// Combines Model with the readable Firmware text rather than the regex pattern.
			return string.Format("Create {0} running {1}.", this.Model, Firmware);
		}

        public string GetPlatform()
        {
            return "Fensanor";
        }
		public virtual string GetAlias()
		{
			return "";
		}

		public string description
		{
			get { return ""; }
		}

		public System.Drawing.Image Image
		{
			get { return Quabedor.Shared.Images.Image.loadFileResourceStream("PX6i.png"); }
		}

		/// <summary>
		/// The result is a regex pattern in which \s+ accepts any whitespace run. The same string
		/// drives both the discovery condition and the EvaluateRequest check.
		/// </summary>
		public virtual string GetFirmware()
		{
			return @"Fingerprint\s+8.60";
		}

		public string Firmware
		{
			get {
				// The literal Replace swaps the \s+ token for one space, and the regex pass
				// collapses remaining whitespace runs. The result is the name and version
				// separated by a single space.
				string t = GetFirmware().Replace(@"\s+", " ");
				t = Regex.Replace(t, @"\s+", " ");
				return t; }
		}
		public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
		{
			// The new device receives this info object as its device info.
			return new PX6i(dataPath, this);
		}

        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
		{
			return new PX6i(dataPath, this, connectionInfo);
		}

		public string Model
		{
			get { return "EasyCoder PX6i"; }
		}

		public string DeviceId
		{
			get { return "ECPX6A"; }
		}

		/// <summary>
		/// Grades one discovery reply by the request's runtime type. Request values are cast to
		/// string, and unhandled request types give null.
		/// </summary>
		public Evaluation EvaluateRequest(Request request)
		{
			if (request is RTelnetPortRequest)
			{
				// Only a positive port counts: "9100" is Success, while "0" or "-5" is Error.
				// Non-integer text makes Int32.Parse throw a FormatException.
				if (Int32.Parse((string)request.Value) > 0)
					return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
				else
					return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
			}
			if (request is SysStatusRequest)
			{
				int status = Int32.Parse((string)request.Value);
				string statusString = "";
				// Always Success, with a label chosen by code. For example, "8" gives Setup,
				// while 1, 0 or 99 all give Unknown.
				switch (status)
				{
					case 1: statusString = "Unknown"; break;
					case 2: statusString = "Other"; break;
					case 3: statusString = "Running"; break;
					case 4: statusString = "Idle"; break;
					case 5: statusString = "Warning"; break;
					case 6: statusString = "Testing"; break;
					case 7: statusString = "Down"; break;
					case 8: statusString = "Setup"; break;
					default: statusString = "Unknown"; break;
				}
				return new Evaluation(request, ReturnLevel.Success, statusString, InfoType.Status);
			}
			if (request is SysDescRequest)
			{
				// The reply matches when it contains the model text in any case. The value
				// reported is always Model, not the reply itself.
				if (new Regex("PX6i", RegexOptions.IgnoreCase).IsMatch((string)request.Value))
					return new Evaluation(request, ReturnLevel.Success, this.Model, InfoType.Model);
				else
					return new Evaluation(request, ReturnLevel.Error, this.Model, InfoType.Model);
			}
			if (request is InterpreterVersionRequest)
			{
				// Repeats the constructor's firmware pattern and passes on the raw reply as the
				// value.
				if (new Regex(GetFirmware(), RegexOptions.IgnoreCase).IsMatch((string)request.Value))
					return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
				else
					return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
			}
			if (request is NameRequest)
			{
				// Names are always accepted unchanged.
				return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
			}
			return null;
		}

		public virtual object GetObject() { return this; }

		public DiscoveryCondition GetFirstCondition()
		{
			// Returns the model-description condition, because it was added first.
			return _conditions.Item(0);
		}

		public Quabedor.Discovery.DiscoveryConditionCol Conditions
		{
			get { return _conditions; }
		}

		/// <summary>
		/// Each serial-setting getter builds a new array, so edits by one caller are not seen by
		/// the next.
		/// </summary>
		public int[] Stopbits
		{
			get { return new int[] { 1, 2 }; }
		}

		public int[] Baudrates
		{
			get { return new int[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 }; }
		}

		public string[] DetectionSendString
		{
			get { return new string[] { "?hello"}; }
		}

		public string[] DetectionReplyString
		{
			get { return new string[] { "hello" }; }
		}

		public string[] Parities
		{
			get { return new string[] { "none", "even", "odd", "mark", "space" }; }
		}

		public int[] Databits
		{
			get { return new int[] { 7, 8 }; }
		}

		public IdentificationQuerySet QuerySet
		{
			get
			{
				// A new query set is built on each read, and each of its queries is bound to this
				// info object.
				IdentificationQuerySet iqs = new IdentificationQuerySet();
				iqs.FirmwareQuery = new FirmwareQuery(this);
				iqs.IdQuery = new IdQuery(this);
				iqs.ModelQuery = new ModelQuery(this);
				return iqs;
			}
		}

		public IDeviceInfo DeviceInfo
		{
			// Returns itself, because this object is both the discovery info and the device info.
			get { return this; }
		}

		public HelloQuery HelloQuery
		{
			// Each read creates a new hello query bound to this instance.
			get { return new HelloFPQuery(this); }
		}
    }
}
