using System.Drawing;
using System.Text.RegularExpressions;
using Quabedor.Communication.Discovery;
using Quabedor.Discovery;
using Quabedor.Fingerprint.Core.Discovery;
using Quabedor.Shared;
using Quabedor.Shared.Identification;

namespace Quabedor.CarnivalX.ESCP1121.Device
{
    /// <summary>
    /// Identifies a PB50 running ESC/P 11.2.1 over network discovery or a serial line, and creates PB50
    /// devices. The ESCP1130 and ESCP1132 firmware layers derive from it.
    /// </summary>
    public class PB50Info : IDeviceInfo, IDiscoveryInfo, ISerialSupport, IIdentification
    {
        private DiscoveryConditionCol _conditions = new DiscoveryConditionCol();

        public PB50Info()
        {
            // The system description must contain "PB50", matched case-insensitively.
            // GetFirstCondition relies on this condition being added first.
            DiscoveryCondition sysDescCondition = new RequiredCondition(typeof(SysDescRequest), new Regex("PB50", RegexOptions.IgnoreCase), GetObject);
            // This constructor calls the virtual GetFirmware. An override therefore runs before
            // any subclass constructor, so it must not depend on subclass fields.
            DiscoveryCondition interpreterVersionCondition = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex(GetFirmware(), RegexOptions.IgnoreCase), GetObject);
            DiscoveryCondition rtelnetPortCondition = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100", RegexOptions.IgnoreCase), GetObject);
            DiscoveryCondition sysStatusCondition = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]", RegexOptions.IgnoreCase), GetObject);
            // Name is informational only and has no pattern.
            DiscoveryCondition nameCondition = new InformationalCondition(typeof(NameRequest), null, GetObject);

            _conditions.AddRange(new DiscoveryCondition[] { sysDescCondition, interpreterVersionCondition, rtelnetPortCondition, sysStatusCondition, nameCondition }, true);
        }



        public override string ToString()
        {
            // Gives, for example, "Create PB50 running ESC/P 11.2.1."
            return string.Format("Create {0} running {1}.", Model, Firmware);
        }


        #region IDeviceInfo Members

        public string GetPlatform()
        {
            return "Carnival";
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
                return Shared.Images.Image.loadFileResourceStream("PB50.png");
            }
        }

        public virtual string GetFirmware()
        {
            return @"ESC/P\s+11.2.1";
        }

        public string Firmware
        {
            get 
            {
                // Turns the regex pattern into display text, so "ESC/P\s+11.2.1" becomes "ESC/P
                // 11.2.1".
                string firmware = GetFirmware().Replace(@"\s+", " ");
                firmware = System.Text.RegularExpressions.Regex.Replace(firmware, @"\s+", " ");
                return firmware; 
            }
        }

        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return new PB50(dataPath, this);
        }

        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PB50(dataPath, this, connectionInfo);
        }

        public string Model
        {
            get { return "PB50"; }
        }

        public string DeviceId
        {
            get { return "ECPB50A"; }
        }

        #endregion

        public Evaluation EvaluateRequest(Request request)
        {
            if (request is RTelnetPortRequest)
            {
                // int.Parse throws if the value is not an integer string. A port of 0 or less is
                // reported as an error.
                if (int.Parse(request.Value as string) > 0)
                    return new Evaluation(request, ReturnLevel.Success, request.Value as string, InfoType.TCPPort);
                else
                    return new Evaluation(request, ReturnLevel.Error, request.Value as string, InfoType.TCPPort);
            }
            if (request is SysStatusRequest)
            {
                // Status codes 1 to 8 map to names. Any other code maps to "Unknown".
                int status = int.Parse(request.Value as string);
                string value = "";
                switch (status)
                {
					case 1: value = "Unknown"; break;
					case 2: value = "Other"; break;
					case 3: value = "Running"; break;
					case 4: value = "Idle"; break;
					case 5: value = "Warning"; break;
					case 6: value = "Testing"; break;
					case 7: value = "Down"; break;
					case 8: value = "Setup"; break;
					default: value = "Unknown"; break;
                }
                return new Evaluation(request, ReturnLevel.Success, value, InfoType.Status);
            }
            if (request is SysDescRequest)
            {
                // On a mismatch the expected model is reported, not the received text.
                if (new Regex("PB50", RegexOptions.IgnoreCase).IsMatch(request.Value as string))
                    return new Evaluation(request, ReturnLevel.Success, Model, InfoType.Model);
                else
                    return new Evaluation(request, ReturnLevel.Error, Model, InfoType.Model);
            }
            if (request is InterpreterVersionRequest)
            {
                // Uses the same firmware pattern as the discovery condition, so the two stay in
                // step.
                if (new Regex(GetFirmware(), RegexOptions.IgnoreCase).IsMatch(request.Value as string))
                    return new Evaluation(request, ReturnLevel.Success, request.Value as string, InfoType.Firmware);
                else
                    return new Evaluation(request, ReturnLevel.Error, request.Value as string, InfoType.Firmware);
            }
            if (request is NameRequest)
            {
                return new Evaluation(request, ReturnLevel.Success, request.Value as string, InfoType.Name);
            }

            // Any other request type returns null, and callers must handle that.
            return null;
        }

        public virtual object GetObject()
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
        /// The serial option lists below return a new array on every call. A caller that edits one
        /// does not affect later calls.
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
                return new int[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
            }
        }

        public string[] DetectionSendString
        {
            get
            {
                // The sent string and the expected reply are paired by index.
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

        /// <summary>
        /// Builds a fresh set of queries on every access. Each query reports this object as its
        /// origin.
        /// </summary>
        public Shared.Identification.IdentificationQuerySet QuerySet
        {
            get 
            {
                IdentificationQuerySet querySet = new IdentificationQuerySet();
                querySet.FirmwareQuery = new Quabedor.Carnival.ESCP1132.FirmwareQuery(this);
                querySet.IdQuery = new Quabedor.Carnival.ESCP1132.IdQuery(this);
                querySet.ModelQuery = new Quabedor.Carnival.ESCP1132.ModelQuery(this);
                return querySet;
            }
        }

        public IDeviceInfo DeviceInfo
        {
            get { return this; }
        }

        public HelloQuery HelloQuery
        {
            get { return new Quabedor.Carnival.ESCP1132.HelloFPQuery(this); }
        }
    }
}
