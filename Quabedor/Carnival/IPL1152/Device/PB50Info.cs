/*
 * Describes the PB50 model to discovery, identification and serial setup: the constructor builds
 * the discovery conditions, EvaluateRequest turns each raw discovery reply into an Evaluation, and
 * CreateDevice builds the PB50 device. The conditions and EvaluateRequest both test for PB50 in
 * the system description and for GetFirmware's pattern in the interpreter version, so change them
 * together.
 */
using System;
using System.Text.RegularExpressions;
using System.Drawing;

using Quabedor.Shared;
using Quabedor.Shared.Identification;
using Quabedor.Discovery;
using Quabedor.Delta.IPL1060.Shared;


namespace Quabedor.Carnival.IPL1152.Device
{
	public class PB50Info : IDeviceInfo, IDiscoveryInfo, ISerialSupport, IIdentification
	{
        DiscoveryConditionCol _conditions;
        /// <summary>
        /// Created once per info object and passed to every PB50 it creates, so those devices share
        /// both objects.
        /// </summary>
        PrintHead _printHead203 = new PrintHead(2, 6, 4);
        PrintHead _printHead300 = new PrintHead(2, 4, 3);

        /// <summary>
        /// GetFirmware is virtual, so an override runs here before any subclass constructor body
        /// and must not rely on subclass fields.
        /// </summary>
        public PB50Info()
		{
            _conditions = new DiscoveryConditionCol();

            // Each condition reaches its owner through GetObject, which returns this instance.
            DiscoveryCondition cPB50 = new RequiredCondition(typeof(Quabedor.Communication.Discovery.SysDescRequest),
            new Regex("PB50", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));

            DiscoveryCondition cFirmware = new RequiredCondition(typeof(Quabedor.Delta.IPL1060.Shared.InterpreterVersionRequest),
            new Regex(GetFirmware(), RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));

            DiscoveryCondition cIPLPort = new EvaluatedCondition(typeof(Quabedor.Delta.IPL1060.Shared.RTelnetPortRequest),
                new Regex("9100", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));

            // The pattern [0-9] matches any text that contains at least one digit.
            DiscoveryCondition cIPLStatus = new EvaluatedCondition(typeof(Quabedor.Delta.IPL1060.Shared.SysStatusRequest),
                new Regex("[0-9]", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));

            DiscoveryCondition cName = new InformationalCondition(typeof(Quabedor.Delta.IPL1060.Shared.NameRequest),
                null, new GetTopOwnerDelegate(GetObject));

            // cPB50 goes first, which is what GetFirstCondition expects at index 0 if the
            // collection keeps this order.
            _conditions.AddRange(new DiscoveryCondition[] {cPB50, cFirmware, cIPLPort, cIPLStatus, cName} ,true);
        }

        #region IDiscoveryObject Members

        public string GetPlatform()
        {
            return "Carnival";
        }        

        public virtual string GetAlias()
        {
            return "";
        }

        /// <summary>
        /// This is a regular expression, not display text: \s+ allows any run of whitespace between
        /// IPL and the version.
        /// </summary>
        public virtual string GetFirmware()
        {
            return "IPL\\s+11.5.2";
        }
        public string Firmware
        {
            get
            {
                // Replacing the literal characters \s+ with a space gives IPL 11.5.2; the
                // Regex.Replace then folds any remaining whitespace run into one space.
                string match = this.GetFirmware().Replace("\\s+", " ");
                match = Regex.Replace(match, "\\s+", " ");
                return match;
            }
        }

        public System.Drawing.Image Image
        {
            get { return Quabedor.Shared.Images.Image.LoadImage("PB50.png"); }
        }


        #endregion IDiscoveryObject Members


        #region IDeviceInfo Members

        public string description
        {
            get { return ""; }
        }

        /// <summary>
        /// Both overloads hand over the shared print-head fields, and only this one passes the
        /// connection settings.
        /// </summary>
        public virtual IDevice CreateDevice(String DataPath, IDeviceInfo deviceInfo, IConnectionInfo configuration)
        {
            return new PB50( DataPath,  deviceInfo,  configuration,  _printHead203, _printHead300);
        }

        public virtual IDevice CreateDevice(String DataPath, IDeviceInfo deviceInfo)
        {
            return new PB50(DataPath, deviceInfo, _printHead203, _printHead300);
        }

        public string Model
        {
            get
            {
                return "PB50";
            }
        }


        public string DeviceId
        {
            get { return "ECPB50A"; }
        }


        /// <summary>
        /// Dispatches on the request's runtime type. A null or non-numeric Value makes Int32.Parse
        /// throw instead of producing an Error, and any other request type yields null.
        /// </summary>
        public Evaluation EvaluateRequest(Quabedor.Communication.Discovery.Request request)
        {
            if (request is RTelnetPortRequest)
            {
                // Any positive port, such as 9100, succeeds; 0 or below gives Error, still
                // reporting the value.
                if (Int32.Parse((string)request.Value) > 0)
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
            }


            if (request is SysStatusRequest)
            {
                int val = Int32.Parse((string)request.Value);
                string strVal = "";

                // Codes outside 1 to 8, such as 0 or 9, become Unknown, and every code returns
                // Success.
                switch(val)
                {
                    case 1:					// unknown
                        strVal = "Unknown";
                        break;
                    case 2:					// other
                        strVal = "Other";
                        break;
                    case 3:					// running
                        strVal = "Running";
                        break;
                    case 4:					// idle
                        strVal = "Idle";
                        break;
                    case 5:					// warning
                        strVal = "Warning";
                        break;
                    case 6:					// testing
                        strVal = "Testing";
                        break;
                    case 7:					// down
                        strVal = "Down";
                        break;
                    case 8:					// setup
                        strVal = "Setup";
                        break;
                    default:
                        strVal = "Unknown";
                        break;
                }
                return new Evaluation(request, ReturnLevel.Success, "" + strVal, InfoType.Status);
            }

            if (request is Quabedor.Communication.Discovery.SysDescRequest)
            {
                // Success and Error both report this.Model, not the reply, so a PB51 reply yields
                // an Error carrying PB50.
                if (new Regex("PB50", RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                    return new Evaluation(request, ReturnLevel.Success, this.Model, InfoType.Model);
                else
                    return new Evaluation(request, ReturnLevel.Error, this.Model, InfoType.Model);

            }

            if (request is InterpreterVersionRequest)
            {
                // Uses the same virtual pattern as the constructor's firmware condition and
                // reports the reply itself as the value.
                if (new Regex(this.GetFirmware(), RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);

            }

            // Any name reply succeeds and is reported unchanged.
            if (request is NameRequest)
            {
                 return new Evaluation(request, ReturnLevel.Success, (string)request.Value,  InfoType.Name);
            }

            return null;
        }

        public Object GetObject()
        {
            return this;
        }

        /// <summary>
        /// Returns item 0 of Conditions, which is the system-description condition given the
        /// constructor's order.
        /// </summary>
        public DiscoveryCondition GetFirstCondition()
        {
            return Conditions.Item(0);
        }


        public DiscoveryConditionCol Conditions
        {
            get
            {
                return _conditions;
            }
        }
        
        /// <summary>
        /// Each serial property builds a new array on every read, so callers may alter it without
        /// affecting later reads.
        /// </summary>
        public int[] Stopbits
        {
            get { return new int[] { 1,2 }; }
        }

        public int[] Baudrates
        {
            get { return new int[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 }; }
        }




        /// <summary>
        /// Each holds one entry: the text sent when probing and the reply text looked for.
        /// </summary>
        public string[] DetectionSendString { get { return new string[] { "\x02\x1b.y,echo 'IPL'\x03" }; } }
        public string[] DetectionReplyString { get { return new string[] { "IPL" }; } }


        public string[] Parities
        {
            get { return new string[] { "none", "even", "odd", "space" }; }
        }

        public int[] Databits
        {
            get { return new int[] { 7, 8 }; }
        }

        #endregion

        #region IIdentification Members

        /// <summary>
        /// Builds a fresh set on each read, with every query bound to this instance; the ModelQuery
        /// text repeats the Model literal.
        /// </summary>
        public IdentificationQuerySet QuerySet
        {
            get
            {
                IdentificationQuerySet set = new IdentificationQuerySet();

                set.FirmwareQuery = new FirmwareQuery(this);
                set.IdQuery = new IdQuery(this);
                set.ModelQuery = new ModelQuery(this, "PB50");

                return set;
            }
        }

        /// <summary>
        /// Like GetObject, this returns the instance itself.
        /// </summary>
        public IDeviceInfo DeviceInfo
        {
            get { return this; }
        }

        public HelloQuery HelloQuery
        {
            get { return new HelloIPLQuery(this); }
        }

        #endregion
    }
}
