/*
 * Describes the PF2i model to the tool: how network discovery recognises it, which serial settings
 * and detection strings it uses, which queries identify it, and how to create its device object.
 * The constructor builds the discovery condition list once. Answered requests are then graded Success
 * or Error by EvaluateRequest against the same model and firmware patterns. GetFirmware feeds the
 * version condition, the version check and the readable Firmware text, so overriding it changes
 * all three.
 */
using System;
using System.Collections.Generic;
using Quabedor.Fingerprint.Core.Discovery;
using System.Text.RegularExpressions;
using Quabedor.Shared;
using Quabedor.Shared.Identification;
using Quabedor.Discovery;
using Quabedor.Communication.Discovery;
using Quabedor.Fingerprint.Core;

namespace Quabedor.Fensanor.FP860.Device
{
   public class PF2iInfo : IDeviceInfo, IDiscoveryInfo, ISerialSupport, IIdentification
   {

      #region Constructors

      public PF2iInfo()
      {
			// Discovery Conditions - Required
			DiscoveryCondition modelCondition = new RequiredCondition(typeof(SysDescRequest), new Regex("PF2i",RegexOptions.IgnoreCase), new GetTopOwnerDelegate(this.GetObject));
			// GetFirmware is virtual and is called from this constructor. An override in a derived
			// class therefore runs before that class's own constructor body.
			DiscoveryCondition verCondition = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex(GetFirmware(), RegexOptions.IgnoreCase), new GetTopOwnerDelegate(this.GetObject));
			// The port pattern is the plain text 9100. The status pattern accepts any value that
			// contains a digit.
			DiscoveryCondition portCondition = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(this.GetObject));
			DiscoveryCondition oidCondition = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(this.GetObject));
			// The name condition carries a null pattern, and EvaluateRequest always rates a
			// NameRequest Success, so the name is only reported.
			DiscoveryCondition addedCondition = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(this.GetObject));

			// Add conditions
			this._conditions.AddRange(new DiscoveryCondition[] { modelCondition, verCondition, portCondition, oidCondition, addedCondition }, true);

      }

      #endregion Constructors


      public override string ToString()
      {
         // With the defaults, this reads as the Model text followed by "running Fingerprint 8.60."
         return String.Format("Create {0} running {1}.", this.Model, this.Firmware);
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
			get
			{
				return Quabedor.Shared.Images.Image.loadFileResourceStream("PF2i.png");
			}
      }


      public virtual string GetFirmware()
      {
         return "Fingerprint\\s+8.60";
      }

      public string Firmware
      {
         get
         {
            // The first Replace swaps the literal text \s+ for a space, turning
            // "Fingerprint\s+8.60" into "Fingerprint 8.60". The regex pass then collapses any
            // other whitespace runs to single spaces.
            string s = GetFirmware().Replace("\\s+", " ");
            s = Regex.Replace(s, "\\s+", " ");
            return s;
         }
      }


      #region IDeviceInfo Members
      /// <summary>
      /// Both overloads hand this info object to the device and do not use the deviceInfo argument.
      /// </summary>
      public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
      {
         return new PF2i(dataPath, this);
      }


		public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
		{
         return new PF2i(dataPath, this, connectionInfo);
		}


		public string Model
		{
			get { return "EasyCoder PF2i"; }
      }


		public string DeviceId
		{
			get { return "ECPF2A"; }
		}

		#endregion IDeviceInfo Members

		#region IDiscoveryInfo Members
		/// <summary>
		/// Grades one discovery answer by its request type and returns null for any type not
		/// listed, so callers must handle null. A non-numeric value on a port or status request
		/// makes Int32.Parse throw.
		/// </summary>
		public Quabedor.Discovery.Evaluation EvaluateRequest(Quabedor.Communication.Discovery.Request request)
		{
			if (request is RTelnetPortRequest)
			{
				// Any positive port is Success, for example "9100" or "23". A value of "0" or a
				// negative number is Error.
				if (Int32.Parse((string)request.Value) > 0)
					return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
				else
					return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
			}
			else if (request is SysStatusRequest)
			{
				int status = Int32.Parse((string)request.Value);
				string statusText = "";
				// Codes 1 to 8 map to names, and any other code falls back to "Unknown". For
				// example, "3" gives "Running". A status answer is always graded Success.
				switch (status)
				{
					case 1:
						{
							statusText = "Unknown";
							break;
						}
					case 2:
						{
							statusText = "Other";
							break;
						}
					case 3:
						{
							statusText = "Running";
							break;
						}
					case 4:
						{
							statusText = "Idle";
							break;
						}
					case 5:
						{
							statusText = "Warning";
							break;
						}
					case 6:
						{
							statusText = "Testing";
							break;
						}
					case 7:
						{
							statusText = "Down";
							break;
						}
					case 8:
						{
							statusText = "Setup";
							break;
						}
					default:
						{
							statusText = "Unknown";
							break;
						}
				}
				return new Evaluation(request, ReturnLevel.Success, statusText, InfoType.Status);
			}
			else if (request is SysDescRequest)
			{
				// The match is a case-insensitive substring search, so "pf2i" inside a longer
				// description is Success. The reported value is the fixed Model text, not the
				// printer's reply.
				if (new Regex("PF2i", RegexOptions.IgnoreCase).IsMatch((string)request.Value))
					return new Evaluation(request, ReturnLevel.Success, this.Model, InfoType.Model);
				else
					return new Evaluation(request, ReturnLevel.Error, this.Model, InfoType.Model);
			}
			else if (request is InterpreterVersionRequest)
			{
				// Uses the same pattern as the constructor's version condition, so a reply
				// containing Fingerprint, whitespace and 8.60 is Success and the raw reply is
				// reported.
				if (new Regex(GetFirmware(), RegexOptions.IgnoreCase).IsMatch((string)request.Value))
					return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
				else
					return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
			}
			else if (request is NameRequest)
			{
				return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
			}
			else
				return null;
		}

		/// <summary>
		/// Returns the top owner passed to every discovery condition. It is virtual so a derived
		/// class can supply another owner.
		/// </summary>
		public virtual object GetObject()
		{
			return this;
		}

		#endregion IDiscoveryInfo Members

		#region IDiscoveryConditionInfo Members

		public DiscoveryCondition GetFirstCondition()
		{
			// Item(0) is the model condition, because it comes first in the array the constructor
			// adds.
			return _conditions.Item(0);
		}

		public DiscoveryConditionCol Conditions
		{
			get { return _conditions; }
		}
		#endregion IDiscoveryConditionInfo Members

      #region Fields
      private DiscoveryConditionCol _conditions = new DiscoveryConditionCol();

      #endregion Fields

		#region ISerialParameters Members
		/// <summary>
		/// Each serial getter builds a new array on every call, so a caller that changes one array
		/// does not affect later reads.
		/// </summary>
		public int[] Stopbits
		{
			get
         {
            int[] stopbits = new int[2];
            stopbits[0] = 1;
            stopbits[1] = 2;

            return stopbits;
         }
		}

		public int[] Baudrates
		{
			get
         {
            int[] baudrates = new int[7];
            baudrates[0] = 2400;
            baudrates[1] = 4800;
            baudrates[2] = 9600;
            baudrates[3] = 19200;
            baudrates[4] = 38400;
            baudrates[5] = 57600;
            baudrates[6] = 115200;

            return baudrates;
         }
		}

		public string[] DetectionSendString
		{
			get
         {
            string[] text = new string[1];
            // During serial detection this string is sent, and "hello" from DetectionReplyString
            // is the expected answer.
            text[0] = "?hello";

            return text;
         }
		}

		public string[] DetectionReplyString
		{
			get
         {
            string[] text = new string[1];
            text[0] = "hello";

            return text;
         }
		}

		public string[] Parities
		{
			get
         {
            string[] parities = new string[5];
            parities[0] = "none";
            parities[1] = "even";
            parities[2] = "odd";
            parities[3] = "mark";
            parities[4] = "space";

            return parities;

         }
		}

		public int[] Databits
		{
			get
         {
            int[] databits = new int[2];
            databits[0] = 7;
            databits[1] = 8;

            return databits;

         }
      }

		#endregion ISerialParameters Members

		#region IIdentification Members

		public Quabedor.Shared.Identification.IdentificationQuerySet QuerySet
		{
			get
         {
            // A new set is built on each call. All three queries get this object as their origin,
            // which ModelQuery exposes through Origin.
            Quabedor.Shared.Identification.IdentificationQuerySet set = new Quabedor.Shared.Identification.IdentificationQuerySet();
            set.FirmwareQuery = new FirmwareQuery(this);
            set.IdQuery = new IdQuery(this);
            set.ModelQuery = new ModelQuery(this);
            
            return set;

         }
		}

      public IDeviceInfo DeviceInfo
      {
         get { return this; }
      }

      #endregion

		#region IIdentification Members


      public Quabedor.Shared.Identification.HelloQuery HelloQuery
      {
         get
         {
            // Returns a new hello query on each call, also with this object as its origin.
            return new HelloFPQuery(this);
         }
      }
		#endregion
	}
}
