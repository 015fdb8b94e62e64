/*
 * Describes the PF2i model to discovery, serial detection and identification code. The constructor
 * builds an ordered list of discovery conditions with reply patterns. EvaluateRequest turns
 * replies to those same request types into Evaluation results. CreateDevice builds PF2i devices
 * that carry the two print-head settings made in the constructor. QuerySet and HelloQuery build
 * fresh query objects that point back to this instance.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using Quabedor.Discovery;
using Quabedor.Shared;
using Quabedor.Communication.Discovery;

namespace Quabedor.Fensanor.IPL2700.Device
{
    public class PF2iInfo : IDeviceInfo, IDiscoveryInfo, ISerialSupport, Quabedor.Shared.Identification.IIdentification
    {
        #region ctor

        /// <summary>
        /// Passed as the printHead203 and printHead300 arguments of every PF2i that CreateDevice
        /// builds.
        /// </summary>
        private PrintHead _printHead203;
        private PrintHead _printHead300;

        public PF2iInfo()
        {
            _conditions = new DiscoveryConditionCol();
            _printHead203 = new PrintHead(4, 8, 5);
            _printHead300 = new PrintHead(0, 0, 0);

            // The SysDescRequest and firmware conditions are required, the port and status ones
            // are evaluated, and the name one is informational with no pattern. Each condition
            // reaches this instance through GetObject.
            DiscoveryCondition req = new RequiredCondition(typeof(SysDescRequest), new Regex("PF2i", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // GetFirmware is virtual, so a derived override supplies this pattern even though that
            // derived constructor's body has not run yet.
            DiscoveryCondition reqfw = new RequiredCondition(typeof(Shared.InterpreterVersionRequest), new Regex(GetFirmware(), RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition eval = new EvaluatedCondition(typeof(Shared.RTelnetPortRequest), new Regex("9100", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition evalstat = new EvaluatedCondition(typeof(Shared.SysStatusRequest), new Regex("[0-9]", RegexOptions.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition info = new InformationalCondition(typeof(Shared.NameRequest), null, new GetTopOwnerDelegate(GetObject));

            // Order matters here, because GetFirstCondition returns index 0, which is the
            // SysDescRequest condition.
            _conditions.AddRange(new DiscoveryCondition[] { req, reqfw, eval, evalstat, info }, true);
        }

        #endregion

        #region Members

        public string GetPlatform() { return "Fensanor"; }
        public virtual string GetAlias() { return ""; }
        /// <summary>
        /// Returns a regex pattern, not display text. \s+ accepts any run of whitespace after IPL,
        /// and the unescaped dots match any character.
        /// </summary>
        public virtual string GetFirmware() { return @"IPL\s+2.70.0"; }
        /// <summary>
        /// Builds the display form of the pattern. The literal text \s+ is replaced by a space and
        /// runs of whitespace are collapsed, so "IPL\s+2.70.0" becomes "IPL 2.70.0".
        /// </summary>
        public string Firmware
        {
            get
            {
                String ret;
                ret = GetFirmware().Replace(@"\s+", " ");
                ret = System.Text.RegularExpressions.Regex.Replace(ret, @"\s+"," ");

                return ret;
            }
        }
        /// <summary>
        /// Each read loads PF2i.png again.
        /// </summary>
        public System.Drawing.Image Image { get { return Quabedor.Shared.Images.Image.LoadImage("PF2i.png"); } }
        public string description { get { return ""; } }

        #endregion

        #region IDeviceInfo Members

        public virtual IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo, IConnectionInfo configuration)
        {
            return new PF2i(DataPath, deviceInfo, configuration, _printHead203, _printHead300);
        }

        public virtual IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo)
        {
            return new PF2i(DataPath, deviceInfo, _printHead203, _printHead300);
        }

        public string Model
        {
            get { return "EasyCoder PF2i"; }
        }
        public string DeviceId { get { return "ECPF2A"; } }

        #endregion

        #region IDiscovery Members

        /// <summary>
        /// Dispatches on the request's runtime type. Value is cast to string, and the port and
        /// status branches call int.Parse, which throws on null or non-numeric text. Unlisted
        /// request types get null.
        /// </summary>
        public Evaluation EvaluateRequest(Request request)
        {
            if (request is Shared.RTelnetPortRequest)
            {
                // Any positive port such as "9100" succeeds, while "0" or a negative value gives
                // an Error that carries the same text.
                if(int.Parse((string)request.Value) > 0)
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
            }

            if (request is Shared.SysStatusRequest)
            {
                int value = int.Parse((string)request.Value);
                string status = "";
                // Codes 1 to 8 map to names, and any other integer, such as 0 or 9, also reads
                // "Unknown". The result is always Success.
                switch (value)
                {
                    case 1:
                        status = "Unknown";
                        break;
                    case 2:
                        status = "Other";
                        break;
                    case 3:
                        status = "Running";
                        break;
                    case 4:
                        status = "Idle";
                        break;
                    case 5:
                        status = "Warning";
                        break;
                    case 6:
                        status = "Testing";
                        break;
                    case 7:
                        status = "Down";
                        break;
                    case 8:
                        status = "Setup";
                        break;
                    default:
                        status = "Unknown";
                        break;
                }
                return new Evaluation(request, ReturnLevel.Success, status, InfoType.Status);
            }

            if (request is SysDescRequest)
			{
                // Matches when the reply contains PF2i in any case, and reports the fixed Model
                // name rather than the reply.
                if (new Regex("PF2i", RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                    return new Evaluation(request, ReturnLevel.Success, Model, InfoType.Model);
                else
                    return new Evaluation(request, ReturnLevel.Error, Model, InfoType.Model);
            }
            if (request is Shared.InterpreterVersionRequest)
            {
                // Uses the same firmware pattern as the required condition and returns the reply
                // as received.
                if (new Regex(GetFirmware(), RegexOptions.IgnoreCase).IsMatch((string)request.Value))
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
            }

            if (request is Shared.NameRequest)
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);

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

        private DiscoveryConditionCol _conditions;

        public DiscoveryConditionCol Conditions
        {
            get { return _conditions; }
        }

        #endregion

        #region ISerialSupport Members

        public int[] Stopbits
        {
            get { return new int[] { 1, 2 }; }
        }

        public int[] Baudrates
        {
            get { return new int[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 }; }
        }

        

        public string[] DetectionSendString
        {
            // Asks the printer to echo IPL, and DetectionReplyString holds the text expected back.
            get { return new string[] { "\x02" + "\x1B.y,echo \'IPL\'" + "\x03" }; }
        }

        public string[] DetectionReplyString
        {
            get { return new string[] { "IPL" }; }
        }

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
        /// Each read builds a new set, and the model query looks for PF2i in the reply.
        /// </summary>
        public Quabedor.Shared.Identification.IdentificationQuerySet QuerySet
        {
            get
            {
                Quabedor.Shared.Identification.IdentificationQuerySet querySet = new Quabedor.Shared.Identification.IdentificationQuerySet();

                querySet.FirmwareQuery = new Shared.FirmwareQuery(this);
                querySet.IdQuery = new Shared.IdQuery(this);
                querySet.ModelQuery = new Shared.ModelQuery(this, "PF2i");

                return querySet;
            }
        }

        public IDeviceInfo DeviceInfo
        {
            get { return this; }
        }

        public Quabedor.Shared.Identification.HelloQuery HelloQuery
        {
            get { return new Shared.HelloIPLQuery(this); }
        }
 
        #endregion
    }
}
