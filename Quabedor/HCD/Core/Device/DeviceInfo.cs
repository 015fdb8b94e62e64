/*
 * Describes one kind of networked device for discovery: which queries to send, how to judge each
 * answer, and how to build a device object from the result. The constructor fills a condition
 * collection in which each condition pairs a request type with a pattern and uses this object as
 * its owner. EvaluateRequest then turns each answered request into an Evaluation carrying a level,
 * a display value and an info type. Firmware, model, device id, HCD port and secure state are
 * plain settable values. The serial members list the line settings and greeting strings used for
 * serial detection.
 */
using Quabedor.Discovery;
using Quabedor.HCD.Core.Discovery;
using Quabedor.HCD.Core.Proxy;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using Quabedor.Communication.Discovery;
using CiscoDeviceStatus = Quabedor.DeviceInfoCollector.DeviceMapping.CiscoDeviceStatus;

namespace Quabedor.HCD.Core.Device
{
    public class DeviceInfo : IDeviceInfo, IDiscoveryInfo, ISerialSupport
    {
        public const string SECURE_CHANNEL_STATUS_ENABLED = "Enabled";
        public const string SECURE_CHANNEL_STATUS_DISABLED = "Disabled";
        public const string SECURE_CHANNEL_STATUS_UNSUPPORTED = "Unsupported";

        /// <summary>
        /// Filled once in the constructor and read through GetFirstCondition and Conditions.
        /// </summary>
        private DiscoveryConditionCol _conditions = new DiscoveryConditionCol();

        private string _firmware = string.Empty;
        private string _model = string.Empty;
        private string _deviceID = string.Empty;
       
        /// <summary>
        /// Both start empty and change only through the HCDPort and Secure setters.
        /// </summary>
        private string _hcdPortNumber = string.Empty;
        private string _secureCommunication = string.Empty;

        /// <summary>
        /// Display labels for the status codes. They are looked up once when each instance is
        /// constructed, and EvaluateRequest picks one per answer.
        /// </summary>
        string strStatus1 = Globals.GetString("General_String_Unknown");
        string strStatus2 = Globals.GetString("General_String_Other");
        string strStatus3 = Globals.GetString("General_String_Running");
        string strStatus4 = Globals.GetString("General_String_Idle");
        string strStatus5 = Globals.GetString("General_String_Warning");
        string strStatus6 = Globals.GetString("General_String_Testing");
        string strStatus7 = Globals.GetString("General_String_Down");
        string strStatus8 = Globals.GetString("General_String_Setup");
        string strStatus9 = Globals.GetString("General_String_Busy");

        public DeviceInfo()
        {
			// GetFirmware is virtual and is called here, during construction. In this class it
			// returns the still-empty _firmware, and an empty pattern matches any answer, as the
			// empty model pattern below does. An override in a derived type runs before that
			// type's constructor body has run.
			RequiredCondition minFirmwareVersion = new RequiredCondition(typeof(HCDVersionRequest), new Regex(@"\d+\.\d+", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(this.GetObject));
			RequiredCondition firmwareVersion = new RequiredCondition(typeof(FirmwareVersionRequest), new Regex(GetFirmware(), RegexOptions.IgnoreCase), new GetTopOwnerDelegate(this.GetObject));
            // This pattern accepts any answer containing "9100", e.g. "19100". EvaluateRequest, by
            // contrast, accepts any positive port number.
            RequiredCondition hcdPort = new RequiredCondition(typeof(RTelnetPortRequest), new Regex("9100", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            RequiredCondition model = new RequiredCondition(typeof(ModelRequest), new Regex("", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(this.GetObject));
            // The only evaluated condition here; its pattern passes any answer that contains a
            // digit.
            EvaluatedCondition sysStatus = new EvaluatedCondition(typeof(SysStatusRequest), new Regex(@"[0-9]", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(this.GetObject));
            RequiredCondition hcdPortNumber = new RequiredCondition(typeof(HCDPortNumberRequest), new Regex(@"\d+", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(this.GetObject));
            RequiredCondition securedChannel = new RequiredCondition(typeof(SecuredChannelRequest), new Regex(@"[0-9]", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(this.GetObject));
            // The name query is given no pattern.
            InformationalCondition name = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(this.GetObject));
            // The order listed puts the HCD version condition first. GetFirstCondition reads that
            // slot if the collection keeps insertion order.
            _conditions.AddRange(new DiscoveryCondition[] { minFirmwareVersion, hcdPort, model, firmwareVersion, hcdPortNumber, securedChannel, sysStatus, name }, true);
        }

        #region General Methods and Properties

        public override string ToString()
        {
            // For example, Model "X200" and Firmware "1.0" give "Create X200 running 1.0.".
            return string.Format("Create {0} running {1}.", Model, Firmware);
        }

        public string GetPlatform()
        {
            return "Generic";
        }

        public virtual string GetAlias()
        {
            return "";
        }

        public string description
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Loads a resource named after the model, e.g. "X200.png"; an empty model asks for ".png".
        /// </summary>
        public System.Drawing.Image Image
        {
            get
            {
                return Quabedor.Shared.Image.loadFileResourceStream(Model + ".png");
            }
        }

        #endregion General Methods and Properties
        #region Firmware Methods and Properties

        public virtual string GetFirmware()
        {
            return _firmware;
        }

        public string Firmware
        {
            get
            {
                string theString = GetFirmware().Replace(@"\s+", " ");
                // Collapses each run of whitespace, tabs and line breaks included, into one space,
                // e.g. "1.0\n  build 7" becomes "1.0 build 7".
                theString = Regex.Replace(theString, @"\s+", " ");
                return theString;
            }
            set
            {
                _firmware = value;
            }
        }
        #endregion Firmware Methods and Properties

        #region RTelnet, HCD and Secure Port Methods and Properties

        /// <summary>
        /// This method is virtual and can be overridden, but the HCDPort property reads the field
        /// directly, so the two can differ in a derived type; GetSecure and Secure work the same
        /// way.
        /// </summary>
        public virtual string GetHCDPort()
        {
            return _hcdPortNumber;
        }

        public string HCDPort
        {
            get { return _hcdPortNumber; }
            set { _hcdPortNumber = value; }
        }

        public virtual string GetSecure()
        {
            return _secureCommunication;
        }

        public string Secure
        {
            get { return _secureCommunication; }
            set { _secureCommunication = value; }
        }

        #endregion RTelnet, HCD and Secure Port Methods and Properties

        /// <summary>
        /// Builds a MyDevice bound to this info object and the data path.
        /// </summary>
        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new MyDevice(dataPath, this);
        }

        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            // Same as above, but also hands over the connection settings.
            return new MyDevice(dataPath, this, connectionInfo);
        }

        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }

        public string DeviceId
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        /// <summary>
        /// Maps one answered query to an Evaluation; any request type not listed here gives null. A
        /// non-numeric value makes the int.Parse call in the status branch throw.
        /// </summary>
        public Evaluation EvaluateRequest(Quabedor.Communication.Discovery.Request request)
        {
            if (request is HCDVersionRequest)
            {
                // Any "digits.digits" anywhere in the answer passes, e.g. "v2.10b"; with no such
                // match the answer is marked Error.
                if (new Regex(@"\d+\.\d+", RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                {
                    return new Evaluation(request, ReturnLevel.Success, (string)(request.Value), InfoType.Status);
                }
                return new Evaluation(request, ReturnLevel.Error, (string)(request.Value), InfoType.Status);
            }

            if (request is RTelnetPortRequest)
            {
                int port;
                // TryParse returns false on null or text instead of throwing. So "abc", "0" and
                // "-5" give Error, and "9100" gives Success.
                if (int.TryParse((string)request.Value, out port) && port > 0)
                {
                    return new Evaluation(request, ReturnLevel.Success, (string)(request.Value), InfoType.TCPPort);
                }
                return new Evaluation(request, ReturnLevel.Error, (string)(request.Value), InfoType.TCPPort);
            }

            if (request is ModelRequest)
            {
                // Any model answer, an empty one included, is accepted.
                return new Evaluation(request, ReturnLevel.Success, (string)(request.Value), InfoType.Model);
            }

            if (request is SysStatusRequest)
            {
                // The parsed number is compared with the numeric values of the imported status
                // enum. The Evaluation carries the localized label, not the number.
                int status = int.Parse((string)request.Value);
                string theStatus = "";

                // Values that no case covers fall back to the Unknown label, the same
                // as CiscoDeviceStatus.Unknown.
                switch (status)
                {
                    case (int)CiscoDeviceStatus.Unknown:
                        theStatus = strStatus1;
                        break;
                    case (int)CiscoDeviceStatus.Other:
                        theStatus = strStatus2;
                        break;
                    case (int)CiscoDeviceStatus.Running:
                        theStatus = strStatus3;
                        break;
                    case (int)CiscoDeviceStatus.Idle:
                        theStatus = strStatus4;
                        break;
                    case (int)CiscoDeviceStatus.Warning:
                        theStatus = strStatus5;
                        break;
                    case (int)CiscoDeviceStatus.Testing:
                        theStatus = strStatus6;
                        break;
                    case (int)CiscoDeviceStatus.Down:
                        theStatus = strStatus7;
                        break;
                    case (int)CiscoDeviceStatus.Setup:
                        theStatus = strStatus8;
                        break;
                    case (int)CiscoDeviceStatus.Setup + 1: // Busy, the code after Setup, has no CiscoDeviceStatus name
                        theStatus = strStatus9;
                        break;
                    default:
                        theStatus = strStatus1;
                        break;
                }
                return new Evaluation(request, ReturnLevel.Success, theStatus, InfoType.Status);
            }

            if (request is FirmwareVersionRequest)
            {
                return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
            }

            if (request is NameRequest)
            {
                return new Evaluation(request, ReturnLevel.Success, (string)(request.Value), InfoType.Name);
            }

            if (request is SecuredChannelRequest)
            {
                // Empty, null or non-numeric string answers leave status at 0, which falls to
                // Unsupported below instead of throwing.
                int status = 0;

                if (!string.IsNullOrEmpty((string)request.Value))
                {
                    try
                    {
                        status = int.Parse((string)request.Value);
                    }
                    catch (Exception)
                    {
                        status = 0;
                    }
                }

                string value = "";
                // 1 gives Enabled, 2 gives Disabled, and anything else gives Unsupported. Every
                // outcome is reported as Success with the Custom info type.
                switch (status)
                {
                    case 1:
                        value = SECURE_CHANNEL_STATUS_ENABLED;
                        break;
                    case 2:
                        value = SECURE_CHANNEL_STATUS_DISABLED;
                        break;
                    default:
                        value = SECURE_CHANNEL_STATUS_UNSUPPORTED;
                        break;
                }

                return new Evaluation(request, ReturnLevel.Success, value, InfoType.Custom);

            }

            if (request is HCDPortNumberRequest)
            {
                // An empty port answer is accepted as Success with no port, while 0 and higher pass and
                // negative values are Error.
                if (string.IsNullOrEmpty((string)request.Value))
                {
                    return new Evaluation(request, ReturnLevel.Success, string.Empty, InfoType.Custom);
                }

                // A non-numeric answer throws FormatException here, and a number beyond int range
                // throws OverflowException.
                if (int.Parse((string)request.Value) >= 0)
                {
                    return new Evaluation(request, ReturnLevel.Success, (string)(request.Value), InfoType.Custom);
                }
                else
                {
                    return new Evaluation(request, ReturnLevel.Error, (string)(request.Value), InfoType.Custom);
                }
            }

            return null;
        }

        /// <summary>
        /// Serves as the owner callback for the conditions built in the constructor. Here it
        /// returns this instance, and a derived type may return another object.
        /// </summary>
        public virtual object GetObject()
        {
            return this;
        }

        /// <summary>
        /// Returns whatever sits at index 0 of the condition collection.
        /// </summary>
        public DiscoveryCondition GetFirstCondition()
        {
            return _conditions.Item(0);
        }

        public DiscoveryConditionCol Conditions
        {
            get { return _conditions; }
        }

        #region ISerialSupport Members

        /// <summary>
        /// Each serial property builds a new array on every call, so a caller can change the
        /// returned array without affecting later reads.
        /// </summary>
        public int[] Stopbits
        {
            get
            {
                return new int[] { 1, 2 };
            }
        }

        public int[] Baudrates
        {
            get
            {
                return new int[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200, 230400 };
            }
        }

        /// <summary>
        /// Detection sends "?hello" and the reply expected back is listed in DetectionReplyString.
        /// </summary>
        public string[] DetectionSendString
        {
            get
            {
                return new string[] { "?hello" };
            }
        }

        public string[] DetectionReplyString
        {
            get
            {
                return new string[] { "hello" };
            }
        }

        public string[] Parities
        {
            get
            {
                return new string[] { "none", "even", "odd", "mark", "space" };
            }
        }

        public int[] Databits
        {
            get
            {
                return new int[] { 7, 8 };
            }
        }

        #endregion
    }
}
