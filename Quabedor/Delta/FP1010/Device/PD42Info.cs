using System;
using System.Drawing;
using System.Text.RegularExpressions;

using Quabedor.Communication.Discovery;
using Quabedor.Discovery;
using Quabedor.Fingerprint.Core.Discovery;
using Quabedor.Shared;
using Quabedor.Shared.Images;

namespace Quabedor.Delta.FP1010.Device
{
	/// <summary>
	/// Describes the PD42 for network discovery, serial detection and identification queries. All
	/// values are fixed, and each array or query-set getter builds a new object on every call.
	/// </summary>
	public class PD42Info : IDeviceInfo, IDiscoveryInfo, ISerialSupport, Quabedor.Shared.Identification.IIdentification
	{
		private DiscoveryConditionCol _conditions;

		/// <summary>
		/// Default initializes a new instance of the <see cref="PD42Info"/> class.
		/// </summary>
		public PD42Info()
		{
			this._conditions = new DiscoveryConditionCol();
			// "PD42" is matched case-insensitively anywhere in the system description, so "pd42"
			// or a longer name that contains it also passes.
			DiscoveryCondition condition1 = new RequiredCondition(typeof(SysDescRequest),
			                                                      new Regex("PD42", RegexOptions.IgnoreCase),
			                                                      new GetTopOwnerDelegate(this.GetObject));
      
      // GetFirmware is virtual, so a subclass override supplies this pattern, even though this
      // code runs before the subclass constructor body.
      DiscoveryCondition condition2 = new RequiredCondition(typeof(InterpreterVersionRequest),
			                                                      new Regex(this.GetFirmware(), RegexOptions.IgnoreCase),
			                                                      new GetTopOwnerDelegate(this.GetObject));
      
      // The pattern is unanchored, so any port value containing "9100", such as "19100", matches.
      DiscoveryCondition condition3 = new EvaluatedCondition(typeof(RTelnetPortRequest),
			                                           new Regex("9100", RegexOptions.IgnoreCase),
			                                           new GetTopOwnerDelegate(this.GetObject));

      // Accepts any value with at least one digit; EvaluateRequest turns it into a status name.
      DiscoveryCondition condition4 = new EvaluatedCondition(typeof(SysStatusRequest),
			                                           new Regex("[0-9]", RegexOptions.IgnoreCase),
			                                           new GetTopOwnerDelegate(this.GetObject));

			// There is no pattern here; the name is taken as reported, see EvaluateRequest.
			DiscoveryCondition condition5 = new InformationalCondition(typeof(NameRequest),
			                                                           null,
			                                                           new GetTopOwnerDelegate(this.GetObject));

      // Order matters: GetFirstCondition returns index 0, the system description condition.
      this._conditions.AddRange(new DiscoveryCondition[] {condition1, condition2,condition3,condition4,condition5
      }, true);

		}

		/// <returns>
		/// The string.
		/// </returns>
		public override string ToString()
		{
			return string.Format("Create {0} running {1}.",
			                     this.Model, this.Firmware);
		}

		/// <returns>
		/// The platform.
		/// </returns>
		public string GetPlatform()
		{
			return "Delta";
		}

		/// <returns>
		/// The alias.
		/// </returns>
		public virtual string GetAlias()
		{
      return "";
		}

		/// <returns>
		/// The description.
		/// </returns>
		public string description
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Gets the image.
		/// </summary>
		/// <returns>
		/// The image.
		/// </returns>
		public System.Drawing.Image Image
		{
			get
			{
	      return Quabedor.Shared.Images.Image.loadFileResourceStream("PD42.png");
			}
		}

		/// <summary>
		/// Gets the firmware.
		/// </summary>
		/// <returns>
		/// The firmware.
		/// </returns>
		public virtual string GetFirmware()
		{
      // This is a regex, not plain text. "\\s+" allows any run of whitespace, each unescaped "."
      // matches any character, and an unanchored match also accepts longer versions such as
      // "10.1.05".
      return "Fingerprint\\s+10.1.0";
		}

    public string Firmware {
      get {
        // Turns the pattern into display text, e.g. "Fingerprint\\s+10.1.0" becomes "Fingerprint
        // 10.1.0". The second pass collapses any remaining whitespace runs to one space.
        string unescapedString = this.GetFirmware().Replace("\\s+", " ");
        unescapedString = Regex.Replace(unescapedString, "\\s+", " ");
        return unescapedString;
      }
    }


		/// <returns>
		/// The device.
		/// </returns>
		/// <returns>
		/// A IDevice.
		/// </returns>
		/// <param name='deviceInfo'>
		/// Device info.
		/// </param>
		public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
		{
			return new PD42(dataPath, this);
		}
		
		/// <returns>
		/// The device.
		/// </returns>
		/// <returns>
		/// A IDevice.
		/// </returns>
		/// <param name='deviceInfo'>
		/// Device info.
		/// </param>
		/// <param name='connectionInfo'>
		/// Connection info.
		/// </param>
		public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
		{
			return new PD42(dataPath, this, connectionInfo);
		}

    /// <summary>
    /// Gets the model.
    /// </summary>
    /// <value>
    /// The model.
    /// </value>		
    public string Model
    {
      get
      {return "EasyCoder PD42";}
    }
    
    /// <value>
    /// The device identifier.
    /// </value>
    public string DeviceId
    {get{return "ECPD42A";}}
  
    /// <returns>
    /// The request.
    /// </returns>
    /// <param name='request'>
    /// Request.
    /// </param>
    public Evaluation EvaluateRequest(Request request)
    {
      if (request is RTelnetPortRequest) {
        // int.Parse throws on an empty or non-numeric value; a port of zero or below gives
        // ReturnLevel.Error.
        if (int.Parse((string)request.Value) > 0) {
          return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
        } else {
          return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
        }
      } else if (request is SysStatusRequest) {
        // Codes 1 to 8 have names; any other number, including 0, reads "Unknown", and the level
        // is Success in every case.
        int status = int.Parse((string)request.Value);
        string statusName="";
        switch (status) {
          case 1:
            statusName="Unknown";
            break;
          case 2:
            statusName="Other";
            break;
          case 3:
            statusName="Running";
            break;
          case 4:
            statusName="Idle";
            break;
          case 5:
            statusName="Warning";
            break;
          case 6:
            statusName="Testing";
            break;
          case 7:
            statusName="Down";
            break;
          case 8:
            statusName="Setup";
            break;
          default:
            statusName="Unknown";
            break;
        }
        return new Evaluation(request, ReturnLevel.Success, statusName, InfoType.Status);
      
      } else if (request is SysDescRequest) {
        // Same test as the first discovery condition, so change both together. The model name is
        // returned either way; only the level differs.
        Regex regExp = new Regex("PD42", RegexOptions.IgnoreCase);
        if (regExp.IsMatch((string)request.Value)) {
          return new Evaluation(request, ReturnLevel.Success, this.Model, InfoType.Model);
        } else {
          return new Evaluation(request, ReturnLevel.Error, this.Model, InfoType.Model);
        }
      } else if (request is InterpreterVersionRequest) {
        // Built from GetFirmware on each call, the same pattern the second condition compiled.
        Regex regExp = new Regex(this.GetFirmware(), RegexOptions.IgnoreCase);
        if (regExp.IsMatch((string)request.Value)) {
          return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
        } else {
          return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
        }
      } else if (request is NameRequest) {
        return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
      }


      // Any other request type gets null instead of an evaluation.
      return null;
    }


		/// <returns>
		/// The object.
		/// </returns>
		public object GetObject()
		{
			return this;
		}

		/// <returns>
		/// A DiscoveryCondition.
		/// </returns>
		public DiscoveryCondition GetFirstCondition()
		{
			return this._conditions.Item(0);
		}
		
		/// <value>
		/// The conditions.
		/// </value>
		public DiscoveryConditionCol Conditions
		{
			get
			{
				return this._conditions;
			}
		}
    

		/// <value>
		/// The stopbits.
		/// </value>
		public int[] Stopbits
		{
			get{return new int[]{1, 2};}
		}
		
		/// <value>
		/// The baudrates.
		/// </value>
		public int[] Baudrates
		{
			get{return new int[]{2400, 4800, 9600, 19200, 38400, 57600, 115200};}
		}
		
		/// <value>
		/// The detection send string.
		/// </value>
		public string[] DetectionSendString
		{
			// Serial detection sends "?hello" and expects the reply string "hello".
			get{return new string[]{"?hello"};}
		}
		
		/// <value>
		/// The detection reply string.
		/// </value>
		public string[] DetectionReplyString
		{
			get{return new string[]{"hello"};}
		}
		
		
		/// <value>
		/// The parities.
		/// </value>
		public string[] Parities
		{
			get{return new string[]{"none", "even", "odd","mark","space"};}
		}
		
		
		/// <value>
		/// The databits.
		/// </value>
		public int[] Databits
		{
			get{return new int[]{7, 8};}
		}

    public Quabedor.Shared.Identification.IdentificationQuerySet QuerySet
    {
      get {
        // A new set on every access; all three queries report this object as their origin.
        Quabedor.Shared.Identification.IdentificationQuerySet set = new Shared.Identification.IdentificationQuerySet();
        set.FirmwareQuery = new FirmwareQuery(this);
        set.IdQuery = new IdQuery(this);
        set.ModelQuery = new ModelQuery(this);
        return set;
      }
    }

    public IDeviceInfo DeviceInfo
    {
      get {
        return this;
      }
    }

    public Quabedor.Shared.Identification.HelloQuery HelloQuery
    {
      get
      {
        return new HelloFPQuery(this);
      }
    }

	}
}
