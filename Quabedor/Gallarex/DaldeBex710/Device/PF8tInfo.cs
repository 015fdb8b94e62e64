/*
 * Describes the PF8t printer model to the discovery and device framework: its fixed model,
 * firmware pattern, serial settings and identification queries. The constructor builds the
 * discovery conditions, each tying a request type to a regex, and EvaluateRequest turns the reply
 * to each such request into an Evaluation of model, firmware, TCP port, status or name.
 * CreateDevice builds PF8t device objects bound to this info, and QuerySet and HelloQuery hand out
 * new query objects whose Origin is this same instance. GetFirmware supplies one pattern that
 * serves both for matching replies and, through Firmware, for display.
 */
using System;
using System.Drawing;
using Quabedor.Communication;
using Quabedor.Communication.Discovery;
using Quabedor.Discovery;
using Quabedor.PrireVex.Core.Device;
using Quabedor.Fingerprint.Core.Discovery;
using Quabedor.Shared;
using Quabedor.Shared.Identification;
using Quabedor.Shared.Images;
using System.Text.RegularExpressions;


namespace Quabedor.Gallarex.DaldeBex710.Device
{
    public class PF8tInfo : IDeviceInfo, IDiscoveryInfo, ISerialSupport, IIdentification
    {
        /// <summary>
        /// Filled once in the constructor and exposed as is by Conditions and GetFirstCondition.
        /// </summary>
        private DiscoveryConditionCol _conditions;
        #region CtorDtor Region

        public PF8tInfo()
        {
            _conditions = new DiscoveryConditionCol();
            
            // Every condition gets GetObject as its owner delegate, so each one resolves back to
            // this PF8tInfo. The firmware condition reuses GetFirmware, so an override in a
            // subclass changes this pattern as well.
            DiscoveryCondition reqSysDesc = new RequiredCondition(typeof(SysDescRequest), new Regex("PF8t", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition reqFirmware = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex(GetFirmware(), RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition evalTelnetRequest = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition evalSysStatus = new EvaluatedCondition(typeof(SysStatusRequest), new Regex(@"[0-9]", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // The name condition has no regex, so there is no pattern for its reply to match.
            DiscoveryCondition infoName = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(GetObject));
            
            _conditions.AddRange(new DiscoveryCondition[]{reqSysDesc, reqFirmware, evalTelnetRequest, evalSysStatus,  infoName }, true);

            
        }
        #endregion
        #region Exposed Method Region


        public override string ToString()
        {
            // With the values below this gives "Create PF8t running DaldeBex 7.10.".
            return string.Format("Create {0} running {1}.", Model, Firmware);
        }
        #endregion

        #region IPlatform Members

        public string GetPlatform()
        {
            return ("Gallarex");
        }

        #endregion

        #region IDeviceInfo Members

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

        public System.Drawing.Image Image
        {
            get
            {
                return Quabedor.Shared.Images.Image.loadFileResourceStream("PF8t.png");
            }
        }

        /// <summary>
        /// This string is used as a regex here, in the constructor and in EvaluateRequest, and as
        /// display text through Firmware, so an override must work as both.
        /// </summary>
        public virtual string GetFirmware()
        {
            return @"DaldeBex\s+7.10";
        }

        public string Firmware
        {
            get
            {
                // Replaces the literal text "\s+", not whitespace, so the pattern "DaldeBex\s+7.10"
                // becomes "DaldeBex 7.10".
                return GetFirmware().Replace(@"\s+", " ");
            }
        }

        /// <summary>
        /// The deviceInfo argument is not used; the new device is always bound to this instance.
        /// </summary>
        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PF8t(dataPath, this);
        }

        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PF8t(dataPath, this, connectionInfo);
        }

        public string Model
        {
            get
            {
                return "PF8t";
            }
        }

        public string DeviceId
        {
            get
            {
                return "ECPF8tA";
            }
        }
        #endregion
        #region IDiscoveryInfo Members

        /// <summary>
        /// Dispatches on the runtime type of the request and returns null for any type not tested
        /// below.
        /// </summary>
        public Evaluation EvaluateRequest(Request request)
        {

            if (request is RTelnetPortRequest)
            {
                // The reply must be a number; any value above zero, such as "9100", gives Success,
                // and zero or a negative value gives Error, with the raw text kept in both cases.
                if (Int32.Parse((string)request.Value) > 0)
                {
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
                }
                else
                {
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
                }
            }
            if (request is SysStatusRequest)
            {
                string getStatusId = string.Empty;
                // Starts at -1 so that a reply with no digits, where Parse throws on the empty
                // match and the exception is swallowed, falls to the default case; a digit run too
                // large for Int32 ends the same way.
                int intStatusId = -1;
                string strStatus = "";
                try
                {
                    // Only the first run of digits counts, so "status 4 (idle)" yields 4 and maps
                    // to "Idle".
                    getStatusId = Regex.Match((string)request.Value, @"\d+").Value;
                    intStatusId = Int32.Parse(getStatusId);
                }
                catch (Exception)
                {
                }

                switch (intStatusId)
                {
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
                // Status evaluations always report Success, even when the code maps to "Unknown".
                return new Evaluation(request, ReturnLevel.Success, strStatus, InfoType.Status);
            }
            if (request is SysDescRequest)
            {
                // A match reports the fixed Model "PF8t" rather than the raw description; the
                // Error result also carries Model.
                if (new Regex("PF8t", RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                {
                    return new Evaluation(request, ReturnLevel.Success, Model, InfoType.Model);
                }
                else
                {
                    return new Evaluation(request, ReturnLevel.Error, Model, InfoType.Model);
                }
            }
            if (request is InterpreterVersionRequest)
            {
                // On a match the normalised Firmware text is reported; on a mismatch the raw reply
                // is passed back instead.
                if (new Regex(GetFirmware(), RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                {
                    return new Evaluation(request, ReturnLevel.Success, Firmware, InfoType.Firmware);
                }
                else
                {
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
                }
            }
            // informational requests
            if (request is NameRequest)
            {
                // Name replies are accepted without any check.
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
            // Returns whatever sits at index 0 of the collection.
            return _conditions.Item(0);
        }
        public DiscoveryConditionCol Conditions
        {
            get { return _conditions; }
        }

        #endregion
        #region ISerialSupport Members

        public int[] Stopbits
        {
            get
            {
                // Each serial property builds a new array on every read, so a caller that changes
                // one leaves later reads untouched.
                int[] stopbits = { 1, 2 };
                return stopbits;
            }
        }
        public int[] Baudrates
        {
            get
            {
                int[] bauds = { 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
                return bauds;
            }
        }
        public string[] DetectionSendString
        {
            get
            {
                // The hello query below sends its own command, and its Parse looks for "helloFP"
                // rather than this plain reply string.
                string[] strs = { "?hello" };
                return strs;
            }
        }
        public string[] DetectionReplyString
        {
            get
            {
                string[] strs = { "hello" };
                return strs;
            }
        }
        public string[] Parities
        {
            get
            {
                string[] parities = { "none", "even", "odd", "mark", "space" };
                return parities;
            }
        }
        public int[] Databits
        {
            get
            {
                int[] databits = { 7, 8 };
                return databits;
            }
        }
        #endregion
        #region IIdentification Members

        public IdentificationQuerySet QuerySet
        {
            get
            {
                // A fresh set with new query objects is built on each read; each query is given
                // this instance, which its Origin property returns.
                IdentificationQuerySet set = new IdentificationQuerySet();
                set.FirmwareQuery = new FirmwareQuery(this);
                set.IdQuery = new IdQuery(this);
                set.ModelQuery = new ModelQuery(this);
                return set;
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
            // A new HelloFPQuery is made on each read; its Parse strips CRLF pairs and succeeds
            // when "helloFP" appears in the reply.
            get { return new HelloFPQuery(this); }
        }

        #endregion IIdentification Members
    }
}
