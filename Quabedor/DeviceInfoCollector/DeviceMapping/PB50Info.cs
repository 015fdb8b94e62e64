/*
 * Supplies the conditions and rules used to recognise a PB50 from request answers. The constructor
 * creates five conditions, each tied to a request type, with a regular expression on all but the
 * name condition. EvaluateRequest later converts each answered request into an Evaluation that has
 * a success or error level and an InfoType. Each condition gets a delegate to GetObject, so its
 * owner resolves to this instance. Identity values are fixed strings, and firmware acceptance and
 * CanCreateAlias both go through AliasFactory, keyed by Model.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using Quabedor.Shared;
using Quabedor.Shared.Identification;
using Quabedor.Discovery;
using Quabedor.Communication;
using Quabedor.Communication.Discovery;

namespace Quabedor.DeviceInfoCollector.DeviceMapping
{
	public class PB50Info : Quabedor.Shared.IDeviceInfoAlias, Quabedor.Discovery.IDiscoveryInfo
	{
		/// <summary>
		/// Set only in the constructor; Conditions and GetFirstCondition expose this same
		/// collection.
		/// </summary>
		DiscoveryConditionCol _conditions;
		public PB50Info()
		{
			_conditions=new DiscoveryConditionCol();
			// The SysDescRequest and InterpreterVersionRequest conditions are RequiredCondition,
			// and all patterns carry IgnoreCase.
			DiscoveryCondition cond1 = new RequiredCondition(typeof(Quabedor.Communication.Discovery.SysDescRequest), new System.Text.RegularExpressions.Regex( @"PB50" , System.Text.RegularExpressions.RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
			// This pattern accepts any one of three alternatives, e.g. 'IPL 2.1' or 'fingerprint
			// 8.0', where the PB22 and PB42 conditions accept only ESC/P.
			DiscoveryCondition cond2 = new RequiredCondition(typeof(InterpreterVersionRequest), new System.Text.RegularExpressions.Regex( @"Fingerprint|IPL|ESC/P" , System.Text.RegularExpressions.RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
			// Port and status use EvaluatedCondition, with the patterns '9100' and any single
			// digit; the name condition has null instead of a pattern.
			DiscoveryCondition cond3 = new EvaluatedCondition(typeof(RTelnetPortRequest), new System.Text.RegularExpressions.Regex( @"9100" , System.Text.RegularExpressions.RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
			DiscoveryCondition cond4 = new EvaluatedCondition(typeof(SysStatusRequest), new System.Text.RegularExpressions.Regex( @"[0-9]" , System.Text.RegularExpressions.RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
			DiscoveryCondition cond5 = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(GetObject));
			// The SysDescRequest condition is first in this array; GetFirstCondition reads index 0
			// of the collection.
			_conditions.AddRange(new DiscoveryCondition[]{cond1, cond2, cond3, cond4, cond5}, true);
		}

		#region IDeviceInfo Members

		public System.Drawing.Image Image
		{
			get
			{
				return null;

			}
		}
		public string description
		{
			get
			{
				return "";

			}
		}
		public string GetPlatform()
		{
			return "Generic";

		}
		public virtual string GetAlias()
		{
			return "";

		}
		public virtual string GetFirmware()
		{
			return "Generic Firmware 1.0";

		}
		/// <summary>
		/// Reads the virtual GetFirmware, so overriding GetFirmware in a subclass also changes this
		/// property.
		/// </summary>
		public string Firmware
		{
			get
			{
				return GetFirmware();

			}
		}
		public IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo)
		{
			return null;
		}
		public IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
		{
			return null;
		}
		public string Model
		{
			get
			{
				return "PB50";
			}
		}
		public string DeviceId
		{
			get
			{
				return "ECPB50A";		
			}
		}

		#endregion

		#region IDiscoveryInfo Members

		/// <summary>
		/// Dispatches on the request's runtime type in the order below and returns null for any
		/// type not listed. Every branch casts Value to string, so a non-string Value throws
		/// InvalidCastException, and non-numeric port or status text makes int.Parse throw
		/// FormatException.
		/// </summary>
		public Evaluation EvaluateRequest(Request request)
		{
			if(request is RTelnetPortRequest)
			{
				// Any positive port counts as a match, so 515 matches as well as 9100. A port of
				// zero or less gives Error.
				if(int.Parse((string)request.Value) > 0)
					return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
				else
					return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
			}
			if(request is SysStatusRequest)
			{
				int value = int.Parse((string)request.Value);
				string status = "";
				// Codes 1 to 8 map to fixed names, e.g. 6 becomes 'Testing' and 8 'Setup'; 1 and
				// any other code, such as 0 or 10, give 'Unknown'. The branch always reports
				// Success.
				switch(value)
				{
					case 1:
						status = "Unknown";
						break;

					case 2:
						status = "Other";
						break;

					case 3:
						status = "Running";
						break;

					case 4:
						status = "Idle";
						break;
					case 5:
						status = "Warning";
						break;
					case 6:
						status = "Testing";
						break;
					case 7:
						status = "Down";
						break;
					case 8:
						status = "Setup";
						break;
					default:
						status = "Unknown";
						break;
				}
				return new Evaluation(request, ReturnLevel.Success, status, InfoType.Status);
			}
			if(request is SysDescRequest)
			{
				// The pattern is searched anywhere in the value, ignoring case, so 'pb50 label
				// printer' gives Success. Both outcomes carry Model, not the description text.
				if(new System.Text.RegularExpressions.Regex( @"PB50" , System.Text.RegularExpressions.RegexOptions.IgnoreCase).IsMatch((string)request.Value))
					return new Evaluation(request, ReturnLevel.Success, this.Model, InfoType.Model);
				else
					return new Evaluation(request, ReturnLevel.Error, this.Model, InfoType.Model);
			}
			if(request is InterpreterVersionRequest)
			{
				// The level depends only on AliasFactory accepting this value for Model; the
				// three-way pattern from the constructor is not checked here. The raw string is
				// reported as the firmware.
				if(AliasFactory.CanCreateAlias((string)request.Value, this.Model))
					return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
				else
					return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
			}
			if(request is NameRequest)
			{
				// Any name, even an empty one, gives Success.
				return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
			}



			return null;
		}
		/// <summary>
		/// Target of every condition's GetTopOwnerDelegate, so each condition resolves its owner to
		/// this instance.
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

		#region IDeviceInfoAlias Members

		/// <summary>
		/// The same AliasFactory check as the interpreter-version branch, keyed by Model 'PB50'.
		/// </summary>
		public bool CanCreateAlias(string firmware)
		{
			return AliasFactory.CanCreateAlias(firmware, Model);
		}

		#endregion

		#region IIdentification Members

		public IdentificationQuerySet QuerySet
		{
			get
			{
				return null;
			}
		}
  

		public IDeviceInfo DeviceInfo
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Creates a new HelloFPQuery on every read, so the Parse state of one object never reaches
		/// a later read.
		/// </summary>
		public HelloQuery HelloQuery
		{
			get
			{
				return new Quabedor.DeviceInfoCollector.Fingerprint.HelloFPQuery();
			}
		}
  

		#endregion

	}
}
