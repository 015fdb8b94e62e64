/*
 * Describes the PX4i model for discovery, serial setup and identification, and builds its device
 * object. The constructor fills a condition list from the same model text and firmware pattern
 * that EvaluateRequest later tests replies against, so changing GetFirmware changes both. Each
 * discovery reply passes through EvaluateRequest, which grades it by request type. CreateDevice
 * then hands this same instance to the new PX4i as its device info.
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
	public class PX4iInfo : Quabedor.Shared.IDeviceInfo, IDiscoveryInfo, Quabedor.Shared.ISerialSupport, Quabedor.Shared.Identification.IIdentification
	{
		/// <summary>
		/// Filled once in the constructor. Its order matters, because GetFirstCondition returns
		/// element zero.
		/// </summary>
		private DiscoveryConditionCol _conditions = new DiscoveryConditionCol();

		public PX4iInfo() : base()
		{
			// Model text and firmware version must match, port and status are evaluated, and the
			// name is only gathered, so its condition carries no pattern.
			DiscoveryCondition cond = new RequiredCondition(typeof(SysDescRequest), new Regex("PX4i", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
			// An override of GetFirmware takes effect here too, since it is called during
			// construction.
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
			// Uses the readable Firmware text rather than the raw regex pattern.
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
			get { return Quabedor.Shared.Images.Image.loadFileResourceStream("PX4i.png"); }
		}

		/// <summary>
		/// The result is a regular expression, not display text. \s+ admits any run of whitespace,
		/// and the pattern is used unchanged both for the discovery condition and in
		/// EvaluateRequest.
		/// </summary>
		public virtual string GetFirmware()
		{
			return @"Fingerprint\s+8.60";
		}

		public string Firmware
		{
			get {
				// The literal Replace turns the pattern token \s+ into one space, and the regex
				// pass then collapses any real whitespace runs. The pattern therefore reads as the
				// name and version separated by a single space.
				string t = GetFirmware().Replace(@"\s+", " ");
				t = Regex.Replace(t, @"\s+", " ");
				return t; }
		}
		public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
		{
			// The new device receives this info object as its device info.
			return new PX4i(dataPath, this);
		}

        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
		{
			return new PX4i(dataPath, this, connectionInfo);
		}

		public string Model
		{
			get { return "EasyCoder PX4i"; }
		}

		public string DeviceId
		{
			get { return "ECPX4A"; }
		}

		/// <summary>
		/// Grades one discovery reply by the request's runtime type. The value must be a string.
		/// Request types not handled here get null.
		/// </summary>
		public Evaluation EvaluateRequest(Request request)
		{
			if (request is RTelnetPortRequest)
			{
				// Any positive port number counts: "9100" is Success and "0" or "-1" is Error.
				// Text that is not an integer makes Int32.Parse throw a FormatException.
				if (Int32.Parse((string)request.Value) > 0)
					return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
				else
					return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
			}
			if (request is SysStatusRequest)
			{
				int status = Int32.Parse((string)request.Value);
				string statusString = "";
				// The status is always graded Success, and only the label changes. For example,
				// "3" gives Running, while 1, 0 or 42 all give Unknown.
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
				// The model text may appear anywhere in the reply, in any case. Either way, the
				// value reported is Model rather than the reply.
				if (new Regex("PX4i", RegexOptions.IgnoreCase).IsMatch((string)request.Value))
					return new Evaluation(request, ReturnLevel.Success, this.Model, InfoType.Model);
				else
					return new Evaluation(request, ReturnLevel.Error, this.Model, InfoType.Model);
			}
			if (request is InterpreterVersionRequest)
			{
				// Uses the same pattern as the constructor's required condition and passes the
				// reply text on as the value.
				if (new Regex(GetFirmware(), RegexOptions.IgnoreCase).IsMatch((string)request.Value))
					return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
				else
					return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
			}
			if (request is NameRequest)
			{
				// Names are always accepted as they stand.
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
		/// Every serial-setting getter returns a new array, so a caller that edits one leaves later
		/// reads unchanged.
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
				// A new query set is built on every read, and each of its queries is bound to this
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
			// Returns itself, because this object serves as both the discovery info and the device
			// info.
			get { return this; }
		}

		public HelloQuery HelloQuery
		{
			// Each read creates a new hello query bound to this instance.
			get { return new HelloFPQuery(this); }
		}
    }
}
