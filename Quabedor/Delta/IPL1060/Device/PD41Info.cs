/*
 * Describes the TALRETOR printer model to the discovery, serial-detection and identification
 * layers, and creates its device objects. The constructor adds five discovery conditions in a
 * fixed order, each pointing back to this object through GetObject. EvaluateRequest later turns
 * the raw value of each answered request into an Evaluation. One pattern from GetFirmware feeds
 * the firmware condition and the firmware check in EvaluateRequest, and its display form is the
 * Firmware property. The identification queries and the hello query are built new on each get, and
 * each takes this object as its origin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using Quabedor.Shared;
using Quabedor.Shared.Images;
using Quabedor.Discovery;
using Quabedor.Communication.Discovery;
using Quabedor.Shared.Identification;
using Quabedor.Delta.IPL1060.Shared;

namespace Quabedor.Delta.IPL1060.Device
{
    /// <summary>
    /// Describes the TALRETOR for discovery, serial detection and identification. Conditions are built
    /// once, in the constructor, and shared by all calls.
    /// </summary>
    public class PD41Info : IDeviceInfo,
                            IDiscoveryInfo,
                            ISerialSupport,
                            IIdentification
    {
        /// <summary>
        /// Filled only by the constructor. GetFirstCondition relies on the system-description
        /// condition being added first.
        /// </summary>
        DiscoveryConditionCol _conditions;
        /// <summary>
        /// These two print heads are created once per info object, and the same two fields are
        /// passed to every device made by either CreateDevice overload.
        /// </summary>
        PrintHead _printHead203;
        PrintHead _printHead300;

        public PD41Info()
        {
            _conditions = new DiscoveryConditionCol();
            _printHead203 = new PrintHead(2, 6, 4);
            _printHead300 = new PrintHead(2, 4, 3);

            DiscoveryCondition _sysDescReq =
                new RequiredCondition(
                    typeof(SysDescRequest),
                    new Regex("TALRETOR", RegexOptions.IgnoreCase),
                    new GetTopOwnerDelegate(GetObject)
                );

            // GetFirmware is virtual, so this call uses a derived class's override, and that
            // override runs before the derived constructor body.
            DiscoveryCondition _firmwareReq =
                new RequiredCondition(
                    typeof(InterpreterVersionRequest),
                    new Regex(GetFirmware(), RegexOptions.IgnoreCase),
                    new GetTopOwnerDelegate(GetObject)
                );

            DiscoveryCondition _portReq =
                new EvaluatedCondition(
                    typeof(RTelnetPortRequest),
                    new Regex("9100", RegexOptions.IgnoreCase),
                    new GetTopOwnerDelegate(GetObject)
                );

            DiscoveryCondition _statusReq =
                new EvaluatedCondition(
                    typeof(SysStatusRequest),
                    new Regex("[0-9]", RegexOptions.IgnoreCase),
                    new GetTopOwnerDelegate(GetObject)
                );

            // The pattern is null; the NameRequest branch of EvaluateRequest accepts any value.
            DiscoveryCondition _nameReq =
               new InformationalCondition(
                   typeof(NameRequest),
                   null,
                   new GetTopOwnerDelegate(GetObject)
               );

            // The array order becomes the collection order, so index 0 is the system-description
            // condition.
            _conditions.AddRange
            (
                new DiscoveryCondition[] 
                { 
                    _sysDescReq,
                    _firmwareReq,
                    _portReq,
                    _statusReq,
                    _nameReq
                },
                true
            );

        }

        public string GetPlatform()
        {
            return "Delta";
        }

        /// <summary>
        /// Alias is a printer friendly name
        /// </summary>
        public virtual string GetAlias()
        {
            return "";
        }

        public virtual string GetFirmware()
        {
            return @"IPL\s+10.6.0";
        }
              


        #region IDeviceInfo Members

        public string Firmware
        {
            get
            {
                // Turns the pattern into display text. The literal text \s+ is replaced by a
                // space, so "IPL\s+10.6.0" becomes "IPL 10.6.0". The regex pass then folds any
                // remaining whitespace runs into single spaces.
                string f = this.GetFirmware().Replace(@"\s+", " ");
                f = System.Text.RegularExpressions.Regex.Replace(f, @"\s+", " ");
                return f;
            }
        }

        public System.Drawing.Image Image
        {
            get { return Quabedor.Shared.Images.Image.LoadImage("TALRETOR.png"); }
        }

        public string description
        {
            get { return ""; }
        }

        public virtual IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo, IConnectionInfo configuration)
        {
            // Both overloads build a TALRETOR with the same print heads; only this one passes
            // connection settings.
            return new TALRETOR(DataPath, deviceInfo, configuration, this._printHead203, this._printHead300);
        }

        public virtual IDevice CreateDevice(string DataPath, IDeviceInfo deviceInfo)
        {
            return new TALRETOR(DataPath, deviceInfo, this._printHead203, this._printHead300);
        }

        #endregion

        #region IDiscoveryInfo Members

        public string Model
        {
            get { return "EasyCoder TALRETOR"; }
        }

        public string DeviceId
        {
            get { return "ECPD41A"; }
        }



        /// <summary>
        /// Dispatches on the runtime type of the request, and each branch reads request.Value as a
        /// string. Any request type not tested here gets null.
        /// </summary>
        public Evaluation EvaluateRequest(Request request)
        {
            if (request is RTelnetPortRequest)
            {
                // The value must parse as an int. "9100" gives Success, while "0" or a negative
                // number gives Error. Non-numeric text makes int.Parse throw FormatException,
                // which is not caught here.
                if (int.Parse((string)request.Value) > 0)
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
            }

            if (request is SysStatusRequest)
            {
                // Maps the numeric status to a name, and the result is always Success. Both 1 and
                // any value outside 1 to 8 become "Unknown"; for example, 9 gives "Unknown".
                // Non-numeric text throws from int.Parse.
                int _n = int.Parse((string)request.Value);
                string _s = "";
                switch (_n)
                {
                    case 1:
                        _s = "Unknown";
                        break;
                    case 2:
                        _s = "Other";
                        break;
                    case 3:
                        _s = "Running";
                        break;
                    case 4:
                        _s = "Idle";
                        break;
                    case 5:
                        _s = "Warning";
                        break;
                    case 6:
                        _s = "Testing";
                        break;
                    case 7:
                        _s = "Down";
                        break;
                    case 8:
                        _s = "Setup";
                        break;
                    default:
                        _s = "Unknown";
                        break;
                }
                return new Evaluation(request, ReturnLevel.Success, _s, InfoType.Status);

            }

            if (request is SysDescRequest)
            {
                Regex _testreq =
                        new Regex("TALRETOR", RegexOptions.IgnoreCase);

                // The pattern is unanchored, so any description that contains "TALRETOR" passes.
                if (_testreq.IsMatch((string)request.Value))
                    return new Evaluation(request, ReturnLevel.Success, Model, InfoType.Model);
                else
                    return new Evaluation(request, ReturnLevel.Error, Model, InfoType.Model);
            }

            if (request is InterpreterVersionRequest)
            {
                // Uses the same virtual pattern as the firmware condition. The match is unanchored
                // and case-insensitive, \s+ needs at least one whitespace character, and each dot
                // matches any character, so "ipl  10.6.0 extra" passes.
                Regex _testreq =
                    new Regex(this.GetFirmware(), RegexOptions.IgnoreCase);

                if (_testreq.IsMatch((string)request.Value))
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Firmware);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
            }

            if (request is NameRequest )
            {
                // Names are never rejected, and the reported value is the raw reply.
                return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
            }

            return null;
        }

        public DiscoveryCondition GetFirstCondition()
        {
            // Item(0) is the system-description condition because it is first in the constructor's
            // array.
            return _conditions.Item(0);
        }

        /// <summary>
        /// Passed as the owner delegate of every condition, so each condition resolves to this
        /// instance.
        /// </summary>
        public object GetObject()
        {
            return this;
        }

        public DiscoveryConditionCol Conditions
        {
            get { return _conditions; }
        }

        #endregion

        #region ISerialSupport Members
        /// <summary>
        /// Each serial getter builds a new array on every call, so a caller that changes the array
        /// does not affect later calls.
        /// </summary>
        public int[] Stopbits
        {
            get
            {
                return new int[2] { 1, 2 };
            }
        }

        public int[] Baudrates
        {
            get { return new int[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 }; }
        }

        public string[] DetectionSendString
        {
            // Asks the printer to echo "IPL"; DetectionReplyString holds the text expected back.
            get { return new string[] { String.Format("\x2\x1B.y,echo 'IPL'\x3") }; }
        }

        public string[] DetectionReplyString
        {
            get { return new string[] { "IPL" }; }
        }

        public string[] Parities
        {
            get
            {
                return new string[4] { "none", "even", "odd", "space" };
            }
        }

        public int[] Databits
        {
            get
            {
                return new int[2] { 7, 8 };
            }
        }

        #endregion

        #region IIdentification Members

        /// <summary>
        /// Builds a new set on each get.
        /// </summary>
        public IdentificationQuerySet QuerySet
        {
            get
            {
                IdentificationQuerySet _set = new IdentificationQuerySet();

                _set.FirmwareQuery = new FirmwareQuery(this);
                _set.IdQuery = new IdQuery(this);
                // The model query looks for "TALRETOR" in the processor reply.
                _set.ModelQuery = new ModelQuery(this, "TALRETOR");
                return _set;
            }
        }

        public IDeviceInfo DeviceInfo
        {
            get { return this; }
        }

        public Quabedor.Shared.Identification.HelloQuery HelloQuery
        {
            // A new hello query on each get, with this object as its origin.
            get { return new HelloIPLQuery(this); }
        }

        #endregion
    }
}
