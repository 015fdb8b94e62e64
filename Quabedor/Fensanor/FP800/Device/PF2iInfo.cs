/*
 * Describes one printer model to the discovery, serial-detection and identification layers, and
 * acts as the factory for its device object. The constructor builds five discovery conditions
 * keyed by request type, each with a match pattern and the GetObject delegate that hands back this
 * instance. EvaluateRequest then turns each reply into an Evaluation tagged as model, firmware,
 * port, status or name, at Success level or as Error. The pattern from GetFirmware feeds the firmware
 * condition, the firmware check in EvaluateRequest and the Firmware text, so all three change
 * together. After identification, CreateDevice builds the matching device class bound to this
 * instance.
 */
namespace Quabedor.Fensanor.FP800.Device
{
	using System;
	using System.Collections.Generic;

    using Quabedor.Shared;
    using Quabedor.Fensanor.FP860.Device;
    using Quabedor.Shared.Identification;
    using Quabedor.Discovery;
    using System.Text.RegularExpressions;
    using System.Drawing;
    using Quabedor.Communication.Discovery;
    using Quabedor.Fingerprint.Core.Discovery;

    /// <summary>
	/// Describes the PF2i printer for discovery and identification.
	/// </summary>
	public class PF2iInfo : IDeviceInfo, IDiscoveryInfo, ISerialSupport, IIdentification    {
        #region IDiscovery members
        /// <summary>
        /// Set once in the constructor in a fixed order and afterwards only read, through
        /// Conditions and GetFirstCondition.
        /// </summary>
        private DiscoveryConditionCol _conditions;
        #endregion IDiscovery members
        #region Constructors

        /// <summary>
        /// Creates an instance of the PF2iInfo class.
        /// </summary>
        public PF2iInfo()
		{
            _conditions = new DiscoveryConditionCol();
            // The system-description reply is matched case-insensitively anywhere in the text, so
            // "EasyCoder PF2i" and "pf2i" both match.
            DiscoveryCondition dcModel = new RequiredCondition(typeof(Quabedor.Communication.Discovery.SysDescRequest), new System.Text.RegularExpressions.Regex("PF2i", RegexOptions.IgnoreCase), GetObject);
            // GetFirmware is virtual and is called here during construction, so an override in a
            // derived class is used even before that class's own constructor body runs; the
            // pattern is compiled once for the condition.
            DiscoveryCondition dFirmware = new RequiredCondition(typeof(InterpreterVersionRequest), new System.Text.RegularExpressions.Regex(GetFirmware(), RegexOptions.IgnoreCase), GetObject);
            // The pattern has no anchors, so it matches any port reply that contains 9100;
            // EvaluateRequest separately accepts any port above zero.
            DiscoveryCondition dRTelnet = new EvaluatedCondition(typeof(RTelnetPortRequest), new System.Text.RegularExpressions.Regex("9100", System.Text.RegularExpressions.RegexOptions.IgnoreCase), GetObject);
            // One digit anywhere in the status reply is enough to match, but EvaluateRequest later
            // parses the whole reply as an integer.
            DiscoveryCondition dStatus = new EvaluatedCondition(typeof(SysStatusRequest), new System.Text.RegularExpressions.Regex("[0-9]",System.Text.RegularExpressions.RegexOptions.IgnoreCase),GetObject);
            // The name condition gets a null pattern; EvaluateRequest accepts any name reply
            // unchanged.
            DiscoveryCondition dName = new InformationalCondition(typeof(NameRequest), null, GetObject);
            // Order matters: GetFirstCondition returns index 0, which is the model condition, so
            // putting another condition first changes what it returns.
            _conditions.AddRange(new DiscoveryCondition[] { dcModel, dFirmware, dRTelnet, dStatus, dName }, true);
            
        }

        #endregion Constructors

        #region Overrides
        public override string ToString()
        {
            // Produces, for example, "Create EasyCoder PF2i running Fingerprint 8.00." from Model
            // and the readable Firmware text.
            return string.Format("Create {0} running {1}.", Model,Firmware);
        }

        #endregion Overrides
        #region IDeviceInfo

        /// <summary>
        /// Gets the platform of the device.
        /// </summary>
        /// <returns>The PF2i platform name</returns>
        public string GetPlatform()
        {
            return "Fensanor";
        }

        /// <summary>
        /// Gets the alias of the device.
        /// </summary>
        /// <returns>The device alias</returns>
        public virtual string GetAlias()
        {
            return "";
        }

        /// <summary>
        /// Gets the description of the device.
        /// </summary>
        public string description
        {
            get { return ""; }
        }

        /// <summary>
        /// Gets the image of the device.
        /// </summary>
        public System.Drawing.Image Image
        {
            // The picture is looked up by the file name PF2i.png each time the property is read.
            get { return Quabedor.Shared.Images.Image.loadFileResourceStream("PF2i.png"); }
        }

        /// <summary>
        /// Gets the firmware supported by the device.
        /// </summary>
        public virtual string GetFirmware()
        {
            // This is a regular expression, not display text: \s+ allows one or more whitespace
            // characters between the interpreter name and the version.
            return @"Fingerprint\s+8.00";
        }

        /// <summary>
        /// Gets the firmware supported by the device.
        /// </summary>
        public string Firmware 
        {
            get
            {
                // This is a literal string replace, not a regex: the three characters \s+ become
                // one space, so "Fingerprint\s+8.00" becomes "Fingerprint 8.00".
                string strReturn = GetFirmware().Replace(@"\s+", " ");
                // This second pass collapses any remaining run of whitespace to one space, so an
                // override that uses plain or repeated spaces is normalised too.
                strReturn = Regex.Replace(strReturn, @"\s+", " ");
                return strReturn;
            }
        }

        /// <summary>
        /// Creates a IDevice using the specified paths.
        /// </summary>
        /// <param name="dataPath">This is the path where application specific data is stored.</param>
        /// <param name="deviceInfo">This is the local IDeviceInfo class</param>
        /// <returns>PF2i class on success.</returns>
        public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            // The device is bound to this instance; the deviceInfo argument is not used.
            return new PF2i(dataPath, this);
        }

        /// <summary>
        /// Creates a IDevice using the specified paths and connection.
        /// </summary>
        /// <param name="dataPath">This is the path where application specific data is stored.</param>
        /// <param name="deviceInfo">This is the local IDeviceInfo class</param>
        /// <param name="connectionInfo">The sepecified connection information to connect to.</param>
        /// <returns>PF2i class on success.</returns>
        public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            // As in the two-argument overload, the device is bound to this instance and only
            // connectionInfo is passed through.
            return new PF2i(dataPath, this, connectionInfo);
        }

        /// <summary>
        /// Gets the model of the device.
        /// </summary>
        public string Model
        {
            get { return "EasyCoder PF2i"; }
        }

        /// <summary>
        /// Gets the id of this device.
        /// </summary>
        public string DeviceId
        {
            get { return "ECPF2A"; }
        }
        #endregion IDeviceInfo
        #region IDiscovery

        /// <summary>
        /// Evaluates the specified requests for PF2i.
        /// </summary>
        /// <param name="request">The request being processed.</param>
        /// <returns>The evaluation of the request, or null if the request is not handled.</returns>
        public Quabedor.Discovery.Evaluation EvaluateRequest(Quabedor.Communication.Discovery.Request request)
        {
            // The type checks run in this order and the first match returns, so a request whose
            // type derives from an earlier-tested type is handled by that earlier branch.
            if (request is RTelnetPortRequest)
            {
                // The reply must be integer text; int.Parse throws on empty or non-numeric values
                // and nothing here catches it. For example, "9100" gives Success level with that
                // port, while "0" or "-1" gives Fail.
                if (int.Parse((string)request.Value) > 0)
                    return new Quabedor.Discovery.Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
                else
                    return new Quabedor.Discovery.Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
            }
            else
                if (request is SysStatusRequest)
                {
                    // The status is parsed the same way, so a non-numeric reply throws here
                    // instead of reaching the default case.
                    int i = int.Parse((string)request.Value);
                    string strStatus = "";
                    // Maps the numeric code to a label; for example, 3 gives Running, 4 gives Idle
                    // and 7 gives Down.
                    switch (i)
                    {
                        // Code 1 and every unlisted code, such as 0, 9 or a negative number, all
                        // end up as Unknown.
                        case 1:
                            strStatus = "Unknown";
                            break;
                        case 2:
                            strStatus = "Other";
                            break;
                        case 3:
                            strStatus = "Running";
                            break;
                        case 4:
                            strStatus = "Idle";
                            break;
                        case 5:
                            strStatus = "Warning";
                            break;
                        case 6:
                            strStatus = "Testing";
                            break;
                        case 7:
                            strStatus = "Down";
                            break;
                        case 8:
                            strStatus = "Setup";
                            break;
                        default:
                            strStatus = "Unknown";
                            break;
                    }
                    // The status branch always returns Success level, so no status code makes the
                    // evaluation fail.
                    return new Quabedor.Discovery.Evaluation(request, ReturnLevel.Success, strStatus, InfoType.Status);
                }
            
            else
                if (request is SysDescRequest)
                {
                    // This repeats the model condition's test; on either outcome the fixed Model
                    // text is reported, not the reply.
                    if (new System.Text.RegularExpressions.Regex("PF2i", System.Text.RegularExpressions.RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                        return new Quabedor.Discovery.Evaluation(request, ReturnLevel.Success, this.Model, InfoType.Model);
                    else
                        return new Quabedor.Discovery.Evaluation(request, ReturnLevel.Error, this.Model, InfoType.Model);
                }
                else
                    if (request is InterpreterVersionRequest)
                    {
                        // A new Regex is built from GetFirmware on each call; "Fingerprint  8.00"
                        // with two spaces matches through \s+, and the raw reply is reported
                        // either way.
                        if (new System.Text.RegularExpressions.Regex(GetFirmware(), System.Text.RegularExpressions.RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                            return new Quabedor.Discovery.Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
                        else
                            return new Quabedor.Discovery.Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
                    }
                    else
                        if (request is NameRequest)
                        {
                            // Any name reply is accepted as it is, including an empty one.
                            return new Quabedor.Discovery.Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
                        }
            // Reached for request types not handled above, and for a null request, since every is
            // check is false for null.
            return null;
        }

        /// <summary>
        /// Gets the object.
        /// </summary>
        /// <returns>This instance.</returns>
        public object GetObject()
        {
            // Passed as a delegate to every condition in the constructor, so each condition can
            // hand back this instance.
            return this;
        }

        /// <summary>
        /// Gets the first discovery condition.
        /// </summary>
        /// <returns>The first condition</returns>
        public DiscoveryCondition GetFirstCondition()
        {
            // Index 0 is the model condition because of the order given to AddRange.
            return _conditions.Item(0);
        }

        /// <summary>
        /// Gets the discovery condition collection.
        /// </summary>
        public DiscoveryConditionCol Conditions
        {
            // Returns the collection itself, not a copy, so changes made by a caller affect this
            // instance's discovery.
            get { return _conditions; }
        }

        #endregion IDiscovery
        #region ISerialSupport members
        /// <summary>
        /// Gets the supported stop bits
        /// </summary>
        public int[] Stopbits
        {
            // Each serial getter builds a new array, so a caller that changes the returned array
            // does not affect later reads.
            get { return new int[]{1,2}; }
        }

        /// <summary>
        /// Gets the supported baud rates
        /// </summary>
        public int[] Baudrates
        {
            get { return new int[]{2400,4800,9600,19200,38400,57600,115200};}
        }

        /// <summary>
        /// Gets the Detection Send Strings
        /// </summary>
        public string[] DetectionSendString
        {
            // This is the single probe sent over a serial line; DetectionReplyString holds the
            // single text expected back.
            get { return new string[] { "?hello" }; }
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
        #endregion
        #region IIdentification members
        public IdentificationQuerySet QuerySet
        {
            get
            {
                // A new query set is built on every read, and all three queries are bound to this
                // instance.
                IdentificationQuerySet identificationQuerySet = new IdentificationQuerySet();
                identificationQuerySet.FirmwareQuery = new FirmwareQuery(this);
                identificationQuerySet.IdQuery = new IdQuery(this);
                identificationQuerySet.ModelQuery = new ModelQuery(this);
                return identificationQuerySet;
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
                // Returns a HelloFPQuery typed as HelloQuery, built new on each read and bound to
                // this instance.
                return new HelloFPQuery(this);
            }
        }
        #endregion
    }
}
