/*
 * Describes one printer model to discovery and to the device collector. The constructor builds
 * five discovery conditions, each pairing a request type with a pattern and with GetObject as
 * owner delegate. EvaluateRequest takes an answered request, picks a branch by its runtime type
 * and turns its Value into an Evaluation with a ReturnLevel and an InfoType. The description and
 * interpreter-version checks there mirror the first two conditions, and the interpreter check uses
 * the same AliasFactory test as CanCreateAlias. The identity properties return fixed strings, and
 * DeviceInfo and GetObject both hand back this instance.
 */
using System;

namespace Quabedor.DeviceInfoCollector.DeviceMapping
{
	/// <summary>
	/// Summary description for PM4iInfo.
	/// </summary>
	public class PM4iInfo : Quabedor.Shared.IDeviceInfoAlias, Quabedor.Shared.IDeviceInfo,
		Quabedor.Discovery.IDiscoveryInfo, Quabedor.Shared.Identification.IIdentification
	{
		#region Discovery Types
		/// <summary>
		/// Holds the five conditions filled by the constructor; Conditions exposes this same
		/// collection.
		/// </summary>
		private Quabedor.Discovery.DiscoveryConditionCol _conditions;
		#endregion
		
		/// <summary>
		/// The public parameterless constructor is what lets the assembly scan create the type. The
		/// description and interpreter-version requests become RequiredCondition entries, the port
		/// and status requests EvaluatedCondition entries, and the name request an
		/// InformationalCondition with no pattern.
		/// </summary>
		public PM4iInfo()
		{
			// Initialize the DiscoveryConditions
			_conditions = new Quabedor.Discovery.DiscoveryConditionCol();

			Quabedor.Discovery.DiscoveryCondition c1Condition = new Quabedor.Discovery.RequiredCondition(typeof(Quabedor.Communication.Discovery.SysDescRequest), new System.Text.RegularExpressions.Regex("PM4i",System.Text.RegularExpressions.RegexOptions.IgnoreCase), new Quabedor.Discovery.GetTopOwnerDelegate(GetObject));
			// Matches a value that contains either word anywhere, with case ignored.
			Quabedor.Discovery.DiscoveryCondition c2Condition = new Quabedor.Discovery.RequiredCondition(typeof(InterpreterVersionRequest), new System.Text.RegularExpressions.Regex("Fingerprint|IPL", System.Text.RegularExpressions.RegexOptions.IgnoreCase), new Quabedor.Discovery.GetTopOwnerDelegate(GetObject));
			Quabedor.Discovery.DiscoveryCondition c3Condition = new Quabedor.Discovery.EvaluatedCondition(typeof(RTelnetPortRequest), new System.Text.RegularExpressions.Regex("9100",System.Text.RegularExpressions.RegexOptions.IgnoreCase), new Quabedor.Discovery.GetTopOwnerDelegate(GetObject));
			// Matches any value that holds at least one digit, for example "3" or "v2".
			Quabedor.Discovery.DiscoveryCondition c4Condition = new Quabedor.Discovery.EvaluatedCondition(typeof(SysStatusRequest), new System.Text.RegularExpressions.Regex("[0-9]", System.Text.RegularExpressions.RegexOptions.IgnoreCase), new Quabedor.Discovery.GetTopOwnerDelegate(GetObject));
			Quabedor.Discovery.DiscoveryCondition c5Condition = new Quabedor.Discovery.InformationalCondition(typeof(NameRequest), null, new Quabedor.Discovery.GetTopOwnerDelegate(GetObject));

			_conditions.AddRange(new Quabedor.Discovery.DiscoveryCondition[] {c1Condition, c2Condition, c3Condition, c4Condition, c5Condition}, true);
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

		/// <summary>
		/// Virtual, and Firmware reads through it, so an override changes both.
		/// </summary>
		public virtual string GetFirmware()
		{
			return "Generic Firmware 1.0";
		}
		public string Firmware
		{
			get
			{
				return GetFirmware();
			}
		}

		public Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo)
		{
			return null;
		}

		public Quabedor.Shared.IDevice CreateDevice(string dataPath, Quabedor.Shared.IDeviceInfo deviceInfo, Quabedor.Shared.IConnectionInfo connectionInfo)
		{
			return null;
		}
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
		/// Checks the request's runtime type branch by branch; the first match wins, and a request
		/// of any other type gets null. Each branch casts Value to string, which throws
		/// InvalidCastException when the answer is not a string.
		/// </summary>
		public Quabedor.Discovery.Evaluation EvaluateRequest(Quabedor.Communication.Discovery.Request request)
		{
			if (request is RTelnetPortRequest)
			{
				// Int32.Parse throws on a null, empty or non-numeric answer. Zero and negative
				// ports give Error.
				if (Int32.Parse((string)request.Value) > 0)
				{
					// Carries the original string rather than the parsed number, so an answer such
					// as "09100" is kept as written.
					return new Quabedor.Discovery.Evaluation(request, Quabedor.Discovery.ReturnLevel.Success, (string)(request.Value), Quabedor.Discovery.InfoType.TCPPort);
				}
				return new Quabedor.Discovery.Evaluation(request, Quabedor.Discovery.ReturnLevel.Error, (string)(request.Value), Quabedor.Discovery.InfoType.TCPPort);
			}
			
			if(request is SysStatusRequest)
			{
				// Throws if the status answer is not an integer. Codes with no named case fall to
				// "Unknown", so every parsed status is reported Success.
				int Status = Int32.Parse((string)request.Value);
				string ModuleStatus = "";
				switch(Status) 
				{
					case (int) CiscoDeviceStatus.Unknown:
						ModuleStatus = "Unknown";
						break;
					case (int) CiscoDeviceStatus.Other:
						ModuleStatus = "Other";
						break;
					case (int) CiscoDeviceStatus.Running:
						ModuleStatus = "Running";
						break;
					case (int) CiscoDeviceStatus.Idle:
						ModuleStatus = "Idle";
						break;
					case (int) CiscoDeviceStatus.Warning:
						ModuleStatus = "Warning";
						break;
					case (int) CiscoDeviceStatus.Testing:
						ModuleStatus = "Testing";
						break;
					case (int) CiscoDeviceStatus.Down:
						ModuleStatus = "Down";
						break;
					case (int) CiscoDeviceStatus.Setup:
						ModuleStatus = "Setup";
						break;
					default:
						ModuleStatus = "Unknown";
						break;
				}
				// Carries the status word, not the numeric code.
				return new Quabedor.Discovery.Evaluation(request, Quabedor.Discovery.ReturnLevel.Success, ModuleStatus, Quabedor.Discovery.InfoType.Status);
			}

			if (request is Quabedor.Communication.Discovery.SysDescRequest)
			{
				// Repeats the first condition's pattern, so the two must be changed together.
				System.Text.RegularExpressions.Regex regexModel = new System.Text.RegularExpressions.Regex("PM4i", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				if (regexModel.IsMatch((string)request.Value))
				{
					// Both outcomes report this.Model rather than the answered description; only
					// the ReturnLevel tells them apart.
					return new Quabedor.Discovery.Evaluation(request, Quabedor.Discovery.ReturnLevel.Success, this.Model, Quabedor.Discovery.InfoType.Model);
				}
				return new Quabedor.Discovery.Evaluation(request, Quabedor.Discovery.ReturnLevel.Error, this.Model, Quabedor.Discovery.InfoType.Model);
			}

			if (request is InterpreterVersionRequest)
			{
				// Check that we can create an device alias with this firmware.
				if(AliasFactory.CanCreateAlias((string)request.Value, this.Model))
				{
					// Uses the same AliasFactory call with the same arguments as CanCreateAlias,
					// so discovery and alias creation agree on which firmware strings are
					// accepted.
					return new Quabedor.Discovery.Evaluation(request, Quabedor.Discovery.ReturnLevel.Success, (string)(request.Value), Quabedor.Discovery.InfoType.Firmware);
				}
				return new Quabedor.Discovery.Evaluation(request, Quabedor.Discovery.ReturnLevel.Error, (string)(request.Value), Quabedor.Discovery.InfoType.Firmware);
			}

			if (request is NameRequest)
			{
				// Any name answer is accepted as Success and passed through unchanged.
				return new Quabedor.Discovery.Evaluation(request, Quabedor.Discovery.ReturnLevel.Success, (string)(request.Value), Quabedor.Discovery.InfoType.Name);
			}
			return null;
		}

		/// <summary>
		/// Passed to every condition as its GetTopOwnerDelegate, so each condition leads back to
		/// this instance.
		/// </summary>
		public object GetObject()
		{
			return this;
		}

		/// <summary>
		/// Item(0) is the first entry of the collection the constructor filled.
		/// </summary>
		public Quabedor.Discovery.DiscoveryCondition GetFirstCondition()
		{
			return _conditions.Item(0);
		}
		#endregion

		#region IDiscoveryInfo Members
		public Quabedor.Discovery.DiscoveryConditionCol Conditions
		{
			get
			{
				return _conditions;
			}
		}
		#endregion

		#region IDeviceInfoAlias Members
		public bool CanCreateAlias(string firmware)
		{
			return AliasFactory.CanCreateAlias(firmware, Model);
		}
		#endregion

		#region Identification
		public Quabedor.Shared.Identification.IdentificationQuerySet QuerySet
		{
			get
			{
				return null;
			}
		}
		/// <summary>
		/// Returns itself, since the class is its own IDeviceInfo.
		/// </summary>
		public Quabedor.Shared.IDeviceInfo DeviceInfo
		{
			get
			{
				return this;
			}
		}

		public Quabedor.Shared.Identification.HelloQuery HelloQuery
		{
			get
			{
				// Each read builds a separate query object.
				return new DeviceInfoCollector.Fingerprint.HelloFPQuery();	
			}
		}
		#endregion
	}
}
