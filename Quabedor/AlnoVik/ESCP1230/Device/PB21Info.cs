/*
 * Describes the PB21 printer to discovery, identification and serial setup, and creates PB21
 * device objects. The constructor fills one condition collection that callers read through
 * Conditions and GetFirstCondition. EvaluateRequest grades answered requests into Evaluations
 * using the same model text and firmware pattern. GetFirmware supplies a regex pattern that
 * Firmware and ToString turn into display text.
 */
using System.Drawing;


using System.Text.RegularExpressions;

using Quabedor.Shared;

using Quabedor.Shared.Images;

using Quabedor.Shared.Identification;

using Quabedor.Discovery;

using Quabedor.Communication.Discovery;

using Quabedor.Shared;

using Quabedor.Fingerprint.Core.Discovery;

using Quabedor.ESCP.Core.Device;

using Quabedor.Shared;

namespace Quabedor.AlnoVik.ESCP1230.Device
{
    public class PB21Info : IDeviceInfo, IDiscoveryInfo, ISerialSupport, IIdentification
    {
        /// <summary>
        /// Filled once by the constructor. Conditions returns this same object, so changes made
        /// through it reach this instance.
        /// </summary>
        DiscoveryConditionCol _conditions = new DiscoveryConditionCol();

        public PB21Info()
        {

            // The description must contain PB21 anywhere, ignoring case, so "pb21" and "PB210"
            // both match. Every condition gets GetObject as its owner delegate.
            DiscoveryCondition DiscoveryRequiredCondition = new RequiredCondition(typeof(SysDescRequest), new Regex("PB21", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // GetFirmware is virtual and runs here during construction, before any subclass
            // constructor body, so an override must not rely on fields that the subclass sets.
            DiscoveryCondition DiscoveryRequiredCondition1 = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex(GetFirmware(), RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // EvaluateRequest does not use these patterns ("9100", any digit) when it grades port
            // and status requests.
            DiscoveryCondition DiscoveryEvaluatedCondition = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition DiscoveryEvaluatedCondition1 = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition DiscoveryInformationalCondition = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(GetObject));

            _conditions.AddRange(new DiscoveryCondition[] { DiscoveryRequiredCondition, DiscoveryRequiredCondition1, DiscoveryEvaluatedCondition, DiscoveryEvaluatedCondition1, DiscoveryInformationalCondition }, true);
        }

        public override string ToString()
        {
            string argv0 = Model;
            string argv1 = Firmware;
            // Example: "Create PB21 running ESC/P 12.3.0."
            return string.Format("Create {0} running {1}.", argv0, argv1);
        }

        public string GetPlatform()
        {
            return "MiriTec";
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

        public System.Drawing.Image Image
        {
            get
            {
                // Loads PB21.png through the shared image loader on every get, and nothing is
                // cached here.
                return Quabedor.Shared.Images.Image.loadFileResourceStream("PB21.png");
            }
        }

        /// <summary>
        /// This is a regex pattern, not display text. In this C# literal "\\s" is backslash-s, so
        /// the pattern means ESC/P, one or more whitespace characters, then 12.3.0 with unescaped
        /// dots. The match is unanchored, so "ESC/P  12x3y0" is also accepted.
        /// </summary>
        public virtual string GetFirmware()
        {
            return "ESC/P\\s+12.3.0";
        }

        public string Firmware
        {
            get
            {
                // Replace is literal here and turns the text \s+ into a space, so "ESC/P\s+12.3.0"
                // becomes "ESC/P 12.3.0". The regex step then collapses any whitespace runs left
                // by an override.
                string firmware = GetFirmware().Replace(@"\s+", " ");
                firmware = Regex.Replace(firmware, @"\s+", " ");
                return firmware;
            }
        }

        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            // Creates a PB21 for the data path, bound to this info object.
            return new PB21(dataPath, this);
        }

        public virtual IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return new PB21(dataPath, this, connectionInfo);
        }

        public string Model
        {
            get
            {
                return "PB21";
            }
        }

        public string DeviceId
        {
            get
            {
                return "ECPB21A";
            }
        }

        public Evaluation EvaluateRequest(Request request)
        {
            // Each branch casts Value to string, so a non-string value throws
            // InvalidCastException. int.Parse throws for null or non-numeric text such as "abc".
            if (request is RTelnetPortRequest)
            {
                // Any positive port counts, not only 9100. Zero or a negative port is an Error.
                if (int.Parse((string)request.Value) > 0)
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
            }
            else if (request is SysStatusRequest)
            {
                // Codes 1 to 8 map to names, and anything else, e.g. "12" or "-1", becomes
                // "Unknown". Status is a Success whatever the code.
                int statusID = int.Parse((string)request.Value);
                string statusValue = "";
                switch (statusID)
                {
                    case 1:
                        statusValue = "Unknown";
                        break;
                    case 2:
                        statusValue = "Other";
                        break;
                    case 3:
                        statusValue = "Running";
                        break;
                    case 4:
                        statusValue = "Idle";
                        break;
                    case 5:
                        statusValue = "Warning";
                        break;
                    case 6:
                        statusValue = "Testing";
                        break;
                    case 7:
                        statusValue = "Down";
                        break;
                    case 8:
                        statusValue = "Setup";
                        break;
                    default:
                        statusValue = "Unknown";
                        break;
                }
                return new Evaluation(request, ReturnLevel.Success, statusValue, InfoType.Status);
            }
            else if (request is SysDescRequest)
            {
                // Both outcomes report Model rather than the received description, so "Printer
                // pb21 v2" gives a Success whose value is "PB21".
                if (new Regex("PB21", RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                    return new Evaluation(request, ReturnLevel.Success, Model, InfoType.Model);
                else
                    return new Evaluation(request, ReturnLevel.Error, Model, InfoType.Model);
            }
            else if (request is InterpreterVersionRequest)
            {
                // This is the same pattern as the required condition in the constructor, so
                // editing GetFirmware changes both. The received version string is returned as the
                // value.
                if (new Regex(GetFirmware(), RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
            }
            else if (request is NameRequest)
            {
                // The name is passed through unchecked and always a Success.
                return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
            }
            // Any other request type yields null, so callers get no Evaluation for it.
            return null;

        }

        /// <summary>
        /// This is the target of every condition's owner delegate, and this version returns the
        /// info object itself.
        /// </summary>
        public virtual object GetObject()
        {
            return this;
        }
        public DiscoveryCondition GetFirstCondition()
        {
            // Returns item 0 of the collection the constructor fills, and that array lists the
            // SysDesc condition first.
            return _conditions.Item(0);
        }

        public DiscoveryConditionCol Conditions
        {
            get
            {
                return _conditions;
            }
        }

        public int[] Stopbits
        {
            get
            {
                // Each serial property builds a new array on every get, so changing a returned
                // array does not affect later calls.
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

        public IdentificationQuerySet QuerySet
        {
            get
            {
                // The set is built anew on each get, with the firmware, id and model queries all
                // bound to this info object.
                IdentificationQuerySet querySet = new IdentificationQuerySet();
                querySet.FirmwareQuery = new FirmwareQuery(this);
                querySet.IdQuery = new IdQuery(this);
                querySet.ModelQuery = new ModelQuery(this);
                return querySet;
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
                return new HelloFPQuery(this);
            }
        }
    }
}
