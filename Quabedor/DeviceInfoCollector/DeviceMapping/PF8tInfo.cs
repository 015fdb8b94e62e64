/*
 * Describes the PF8t model for discovery with a fixed model name, device id, platform and
 * placeholder firmware, together with the conditions and rules that recognize such a device. The
 * constructor builds the condition list, and each condition reaches this instance through
 * GetObject. EvaluateRequest maps each known request type to a success or error Evaluation and
 * leaves the interpreter version decision to AliasFactory over the cached supported devices.
 * Because GetFirmware and GetAlias are virtual and Firmware reads through GetFirmware, subclasses
 * such as those AliasFactory emits can replace both values.
 */
using System;
using System.Text.RegularExpressions;
using System.Drawing;

using Quabedor.Shared;
using Quabedor.Shared.Identification;
using Quabedor.Discovery;
using Quabedor.Communication.Discovery;
using Quabedor.DeviceInfoCollector;
using Quabedor.DeviceInfoCollector.Fingerprint;

namespace Quabedor.DeviceInfoCollector.DeviceMapping
{
	/// <summary>
	/// Device information for the PF8t model.
	/// </summary>
	public class PF8tInfo:IDeviceInfoAlias, Quabedor.Discovery.IDiscoveryInfo
	{
		DiscoveryConditionCol _conditions;
		public PF8tInfo()
		{
			_conditions = new DiscoveryConditionCol();
			// SysDesc must contain PF8t and the interpreter version must contain DaldeBex. Port and
			// status are evaluated, and the name is informational only.
			DiscoveryCondition[] mycondarray = new DiscoveryCondition[]
			{
				new RequiredCondition(typeof(SysDescRequest),new System.Text.RegularExpressions.Regex("PF8t", RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject)),
				new RequiredCondition(typeof(InterpreterVersionRequest),new System.Text.RegularExpressions.Regex("DaldeBex", RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject)),
				new EvaluatedCondition(typeof(RTelnetPortRequest),new System.Text.RegularExpressions.Regex("9100", RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject)),
				new EvaluatedCondition(typeof(SysStatusRequest),new System.Text.RegularExpressions.Regex("[0-9]", RegexOptions.IgnoreCase),new GetTopOwnerDelegate(GetObject)),
				new InformationalCondition(typeof(NameRequest),null,new GetTopOwnerDelegate(GetObject))
			};
			_conditions.AddRange(mycondarray, true);
		}

		public System.Drawing.Image Image
		{
			get { return null; }
		}

		public string description
		{
			get { return ""; }
		}

		public string GetPlatform()
		{
			return "Gallarex";
		}

		/// <summary>
		/// An empty alias marks this as a base definition that AliasFactory may use as a template;
		/// generated subclasses return the template's firmware here.
		/// </summary>
		public virtual string GetAlias() { return "";}

		public virtual string GetFirmware() { return "Generic Firmware 1.0"; }
		
		public string Firmware
		{
			get { return GetFirmware(); }
		}

		/// <summary>
		/// Both overloads return null, so no device is created from this description.
		/// </summary>
		public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
		{
			return null;
		}

		public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
		{
			return null;
		}

		public string Model
		{
			get { return "PF8t"; }
		}

		public string DeviceId
		{
			get { return "ECPF8tA"; }
		}

		/// <summary>
		/// Handles the request types one by one and returns null for any other; handled values are
		/// cast to string.
		/// </summary>
		public Evaluation EvaluateRequest(Request request)
		{
			if (request is RTelnetPortRequest)
			{
				// Int32.Parse throws on non-numeric port text. Every positive port is Success,
				// regardless of the 9100 pattern in the condition.
				if (Int32.Parse((string)request.Value) > 0)
				{
					return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
				}
				else
				{
					return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
				}
			}
			else if (request is SysStatusRequest)
			{
				// Numbers 1 to 8 get status names and any other number gets Unknown, always with
				// Success, e.g. "7" gives Down; non-numeric text throws.
				int value = Int32.Parse((string)request.Value);
				string result = "";
				switch (value)
				{
					case 1:
						result = "Unknown";
						break;
					case 2:
						result = "Other";
						break;
					case 3:
						result = "Running";
						break;
					case 4:
						result = "Idle";
						break;
					case 5:
						result = "Warning";
						break;
					case 6:
						result = "Testing";
						break;
					case 7:
						result = "Down";
						break;
					case 8:
						result = "Setup";
						break;
					default:
						result = "Unknown";
						break;
				}
            return new Evaluation(request, ReturnLevel.Success, result, InfoType.Status);
			}
			else if (request is SysDescRequest)
			{
				// The case-insensitive test may match anywhere in the description, and the result
				// reports the fixed Model, not the description.
				if (new System.Text.RegularExpressions.Regex("PF8t", RegexOptions.IgnoreCase).IsMatch((string)request.Value))
				{
				return new Evaluation(request, ReturnLevel.Success, Model, InfoType.Model);
				}
				else
				{
				return new Evaluation(request, ReturnLevel.Error, Model, InfoType.Model);
				}
			}
			else if (request is InterpreterVersionRequest)
			{
				// Success only when a supported definition for this model matches exactly or can
				// be aliased from the reported version.
				if (AliasFactory.CanCreateAlias((string)request.Value, Model))
				{
					// The evaluated value is the reported firmware text as received.
					return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
				}
				else
				{
					return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
				}
			}
			else if (request is NameRequest)
			{
				return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
			}
			return null;
		}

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
			get { return _conditions; }
		}

		/// <summary>
		/// Asks AliasFactory about this model using the cached supported devices.
		/// </summary>
		public bool CanCreateAlias(string firmware)
		{
			return AliasFactory.CanCreateAlias(firmware, 
				Model);
		}

		public IdentificationQuerySet QuerySet
		{
			get { return null; }
		}

		public IDeviceInfo DeviceInfo
		{
			get { return this; }
		}
		/// <summary>
		/// A new HelloFPQuery is created on every get.
		/// </summary>
		public HelloQuery HelloQuery
		{
			get { return new Quabedor.DeviceInfoCollector.Fingerprint.HelloFPQuery(); }
		}

	}
}
