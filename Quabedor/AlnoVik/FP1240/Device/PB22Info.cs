using System;
using System.Drawing;
using System.Text.RegularExpressions;
using Quabedor.Communication.Discovery;
using Quabedor.Discovery;
using Quabedor.Fingerprint.Core.Discovery;
using Quabedor.Shared;
using Quabedor.Shared.Identification;

namespace Quabedor.AlnoVik.FP1240.Device
{
    public class PB22Info : IDeviceInfo, IDiscoveryInfo, ISerialSupport, IIdentification
    {
        private DiscoveryConditionCol _conditions =  new DiscoveryConditionCol();

        #region Constructor

        public PB22Info()
        {
            // Add order matters because con1 is what GetFirstCondition returns. The description
            // and firmware must match, the port and status are evaluated, and the name is only
            // collected.
            DiscoveryCondition con1 = new RequiredCondition(typeof(SysDescRequest), new Regex("PB22", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // GetFirmware is virtual and called from this constructor, so an override runs before
            // the subclass constructor body and must not rely on subclass fields.
            DiscoveryCondition con2 = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex(this.GetFirmware(), RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition con3 = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition con4 = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition con5 = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(GetObject));
            this._conditions.AddRange(new DiscoveryCondition[] { con1, con2, con3, con4, con5 }, true);
        }

        #endregion

        public override string ToString()
        {
            return string.Format("Create {0} running {1}.", this.Model, this.Firmware);
        }

        #region IDeviceInfo Members

        public string GetPlatform()
        {
            return ("MiriTec");
        }

        public virtual string GetAlias()
        {
            return ("");
        }

        public string description
        {
            get
            {
                return ("");
            }
        }

        public System.Drawing.Image Image
        {
            get
            {
                return Shared.Images.Image.loadFileResourceStream("PB22.png");
            }
        }

        public virtual string GetFirmware()
        {
            return ("Fingerprint\\s+12.4.0");
        }

        public string Firmware
        {
            get
            {
                // GetFirmware returns a regex. The literal \s+ becomes a space and any remaining
                // whitespace runs collapse, so Fingerprint\s+12.4.0 gives "Fingerprint 12.4.0".
                string firm = this.GetFirmware().Replace(@"\s+", @" ");
                firm = Regex.Replace(firm, @"\s+", @" ");
                return (firm);
            }
        }

        /// <summary>
        /// The created device is always bound to this info object.
        /// </summary>
        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PB22(dataPath, this);
        }

        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PB22(dataPath, this, connectionInfo);
        }

        public string Model
        {
            get
            {
                return ("PB22");
            }
        }

        #endregion

        #region IDiscoveryInfo Members

        public string DeviceId
        {
            get
            {
                return ("ECPB22A");
            }
        }

        /// <summary>
        /// Request types not handled here return null. int.Parse throws on a value that is not
        /// integer text, so the caller gets an exception instead of an Evaluation.
        /// </summary>
        public Evaluation EvaluateRequest(Request request)
        {
            if (request is RTelnetPortRequest)
            {
                // A port of 0 or below counts as not observed.
                if (int.Parse((string)request.Value) > 0)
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
                int num = int.Parse((string)request.Value);
                string text = "";
                // Codes outside 1-8 still count as observed, with the text "Unknown".
                switch (num)
                {
                    case 1:
                        text = "Unknown";
                        break;
                    case 2:
                        text = "Other";
                        break;
                    case 3:
                        text = "Running";
                        break;
                    case 4:
                        text = "Idle";
                        break;
                    case 5:
                        text = "Warning";
                        break;
                    case 6:
                        text = "Testing";
                        break;
                    case 7:
                        text = "Down";
                        break;
                    case 8:
                        text = "Setup";
                        break;
                    default:
                        text = "Unknown";
                        break;
                }
                return new Evaluation(request, ReturnLevel.Success, text, InfoType.Status);
            }
            else if (request is SysDescRequest)
            {
                // This is a case-insensitive substring match. The model is reported as PB22 either
                // way; only the level differs.
                if (new Regex("PB22", RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                {
                    return new Evaluation(request, ReturnLevel.Success, this.Model, InfoType.Model);
                }
                return new Evaluation(request, ReturnLevel.Error, this.Model, InfoType.Model);
            }
            else if (request is InterpreterVersionRequest)
            {
                // Uses the same pattern as con2, but reports the raw version string rather than
                // the pattern.
                if (new Regex(this.GetFirmware(), RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                {
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
                }
                return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
            }
            else if (request is NameRequest)
            {
                // Names are always accepted as observed.
                return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Every condition uses this as its top-owner delegate, so the owner is the info object
        /// itself.
        /// </summary>
        public virtual object GetObject()
        {
            return this;
        }

        public DiscoveryCondition GetFirstCondition()
        {
            return this._conditions.Item(0);
        }

        public DiscoveryConditionCol Conditions
        {
            get
            {
                return this._conditions;
            }
        }

        #endregion

        #region ISerialSupport Members

        /// <summary>
        /// Each serial property returns a new array, so callers may change it without affecting
        /// others.
        /// </summary>
        public int[] Stopbits
        {
            get
            {
                return (new int[] { 1, 2 });
            }
        }

        public int[] Baudrates
        {
            get
            {
                return (new int[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 });
            }
        }

        public string[] DetectionSendString
        {
            get
            {
                // Serial detection sends ?hello and expects the reply hello.
                return (new string[] { "?hello" });
            }
        }

        public string[] DetectionReplyString
        {
            get
            {
                return (new string[] { "hello" });
            }
        }

        public string[] Parities
        {
            get
            {
                return (new string[5] { "none", "even", "odd", "mark", "space" });
            }
        }

        public int[] Databits
        {
            get
            {
                return (new int[2] { 7, 8 });
            }
        }

        #endregion

        #region IIdentification Members

        /// <summary>
        /// A new query set is built on every access, with each query bound to this info.
        /// </summary>
        public IdentificationQuerySet QuerySet
        {
            get
            {
                IdentificationQuerySet querySet = new IdentificationQuerySet();

                querySet.FirmwareQuery = new FirmwareQuery(this);
                querySet.IdQuery = new IdQuery(this);
                querySet.ModelQuery = new ModelQuery(this);

                return (querySet);
            }
        }

        public IDeviceInfo DeviceInfo
        {
            get
            {
                return (this);
            }
        }

        public HelloQuery HelloQuery
        {
            get
            {
                return new HelloFPQuery(this);
            }
        }

        #endregion

    }
}
