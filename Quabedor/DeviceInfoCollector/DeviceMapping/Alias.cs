/*
 * Defines four discovery profiles, PB51Info, PB31Info, PB32Info and PB21Info. They differ only in
 * their model text, their device id and, for PB51Info, a wider interpreter pattern. Each
 * constructor builds a collection of five conditions keyed by request type, and each condition
 * gets a delegate that hands back the profile itself through GetObject. When a reply arrives,
 * EvaluateRequest picks a branch by the request's runtime type, reads request.Value as a string,
 * and wraps a verdict, a display value and an InfoType in an Evaluation. Model ties the SysDesc
 * evaluation and both AliasFactory checks together, so it is the one value to keep consistent when
 * a profile changes.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Quabedor.Discovery;
using Quabedor.Shared;
using Request = Quabedor.Communication.Discovery.Request;
using SysDesc = Quabedor.Communication.Discovery.SysDescRequest;
using Regex = System.Text.RegularExpressions.Regex;
using RegExOption = System.Text.RegularExpressions.RegexOptions;
using Quabedor.Shared.Identification;
using Quabedor.DeviceInfoCollector.Fingerprint;

namespace Quabedor.DeviceInfoCollector.DeviceMapping
{
    #region PB51

    /// <summary>
    /// Discovery profile keyed on the text "PB51". It also acts as its own IDeviceInfo and as the
    /// owner object for its conditions, so a single instance fills every role this class
    /// implements.
    /// </summary>
    public class PB51Info : IDeviceInfoAlias, Quabedor.Discovery.IDiscoveryInfo
    {
        /// <summary>
        /// Filled once in the constructor. The Conditions property returns this same reference, so
        /// any change a caller makes through it is also seen by GetFirstCondition.
        /// </summary>
        private DiscoveryConditionCol _conditions;


        /// <summary>
        /// Builds the five conditions in a fixed order. Each one binds GetObject as its owner
        /// delegate, so every condition leads back to this instance.
        /// </summary>
        public PB51Info()
        {
            _conditions = new DiscoveryConditionCol();
            // The pattern is case-insensitive and unanchored, so "pb51" anywhere in the
            // description matches, for example "Model PB51 rev 2".
            DiscoveryCondition condType = new RequiredCondition(typeof(SysDesc), new Regex("PB51", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // PB51Info accepts any of three interpreter names here, while the other profiles
            // accept only "ESC/P". Because of the alternation, one hit anywhere in the reply
            // matches. EvaluateRequest does not use this pattern; its interpreter branch asks
            // AliasFactory instead.
            DiscoveryCondition condinterp = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex("Fingerprint|IPL|ESC/P", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // The pattern is unanchored, so a reply such as "19100" also matches it.
            // EvaluateRequest, by contrast, accepts any positive integer regardless of this
            // pattern.
            DiscoveryCondition condRJ45 = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // Matches any text with at least one digit, for example "4" or "code 12". The status
            // branch of EvaluateRequest still needs the whole text to parse as an int.
            DiscoveryCondition condStat = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // No pattern is passed for the name, so this condition carries only the request type
            // and the owner delegate.
            DiscoveryCondition condName = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(GetObject));

            // The SysDesc condition comes first in this array, which is the element
            // GetFirstCondition reads as long as AddRange keeps array order.
            _conditions.AddRange(new DiscoveryCondition[] { condType, condinterp, condRJ45, condStat, condName }, true);
        }

        #region IDeviceInfo Members

        public System.Drawing.Image Image
        {
            get
            {
                return null;
            }
        }
        public string description
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Not virtual, so a subclass cannot override the platform, unlike GetAlias and
        /// GetFirmware.
        /// </summary>
        public string GetPlatform()
        {
            return "Generic";
        }
        /// <summary>
        /// Virtual, with an empty string as the default result.
        /// </summary>
        public virtual string GetAlias()
        {
            return "";
        }

        /// <summary>
        /// Firmware reads through this virtual method, so an override in a subclass changes both.
        /// </summary>
        public virtual string GetFirmware()
        {
            return "Generic Firmware 1.0";
        }

        public string Firmware
        {
            get { return GetFirmware(); }
        }

        public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return null;
        }

        public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return null;
        }

        #endregion

        #region IDiscoveryInfo Members

        /// <summary>
        /// Also used as the regex pattern in the SysDesc branch and as the model passed to
        /// AliasFactory. It holds no regex metacharacters, so it matches literally.
        /// </summary>
        public string Model
        {
            get { return "PB51"; }
        }

        /// <summary>
        /// Fixed identifier; nothing in this class reads it.
        /// </summary>
        public string DeviceId
        {
            get { return "ECPB51A"; }
        }

        /// <summary>
        /// The type tests run in order and the first match wins. Every branch casts request.Value
        /// to string, which throws InvalidCastException when the value is of another type.
        /// </summary>
        public Quabedor.Discovery.Evaluation EvaluateRequest(Request request)
        {
            // Port reply: a positive port number gives Success with the raw value, while zero or a
            // negative number gives Error. int.Parse throws on empty or non-numeric text, and on
            // values outside the int range.
            if (request is RTelnetPortRequest)
            {
                //rj45 (rjtelnet)
                if (int.Parse((string)request.Value) > 0)
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);

            }
            else if (request is SysStatusRequest)
            {
                //type
                int status = int.Parse((string)request.Value);
                // Every switch arm assigns render, including default, so this empty initial value
                // never reaches the Evaluation.
                string render = "";
                // Status codes 1 to 8 map to readable text. Code 1, and every value outside 1 to 8
                // (for example 0 or 9), both render as "Unknown". The status branch always returns
                // Success, whatever the code.
                switch (status)
                {
                    case 1:
                        render = "Unknown";
                        break;
                    case 2:
                        render = "Other";
                        break;
                    case 3:
                        render = "Running";
                        break;
                    case 4:
                        render = "Idle";
                        break;
                    case 5:
                        render = "Warning";
                        break;
                    case 6:
                        render = "Testing";
                        break;
                    case 7:
                        render = "Down";
                        break;
                    case 8:
                        render = "Setup";
                        break;
                    default:
                        render = "Unknown";
                        break;
                }

                // Only the text varies here, never the verdict; for example "7" gives Success with
                // "Down".
                return new Evaluation(request, ReturnLevel.Success, render, InfoType.Status);
            }
            else if (request is SysDesc)
            {
                // The verdict comes from the description, but the stored value is Model and not
                // the description. For example, "pb51 rev 2" gives Success with "PB51". A new
                // Regex is built on every call, and a null Value makes IsMatch throw
                // ArgumentNullException.
                return new Evaluation(request, new Regex(Model, RegExOption.IgnoreCase).IsMatch((string)request.Value) ? ReturnLevel.Success : ReturnLevel.Error, Model, InfoType.Model);
            }
            else if (request is InterpreterVersionRequest)
            {
                // Unlike the constructor's interpreter pattern, this verdict depends only on
                // AliasFactory.CanCreateAlias with the reply text and Model. The raw reply is kept
                // as the Firmware value whether the verdict is Success or Error.
                return new Evaluation(request, AliasFactory.CanCreateAlias((string)request.Value, Model) ? ReturnLevel.Success : ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
            }
            else if (request is NameRequest)
            {
                // The device name is passed through unchanged and is always Success. No check is
                // applied to it.
                return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
            }
            // Reached only when request matches none of the five types tested above, so callers
            // must be ready for a null Evaluation.
            return null;
        }
        #endregion

        #region IDiscoveryOwner Member

        /// <summary>
        /// Target of every condition's GetTopOwnerDelegate. Returning this means a matched
        /// condition resolves to this profile.
        /// </summary>
        public object GetObject()
        {
            return this;
        }
        #endregion


        #region CircuitRequest Members

        /// <summary>
        /// Returns condType as long as AddRange keeps array order. It reads the shared collection,
        /// so it reflects any change a caller made through Conditions.
        /// </summary>
        public DiscoveryCondition GetFirstCondition()
        {
            return _conditions.Item(0);
        }


        public DiscoveryConditionCol Conditions
        {
            get { return _conditions; }
        }

        #endregion


        #region IDeviceInfoAlias Members

        /// <summary>
        /// Makes the same AliasFactory call as the interpreter branch of EvaluateRequest, so both
        /// give the same answer for the same firmware text.
        /// </summary>
        public bool CanCreateAlias(string firmware)
        {
            return AliasFactory.CanCreateAlias(firmware, Model);
        }

        #endregion

        #region IIdentification Members

        public IdentificationQuerySet QuerySet
        {
            get { return null; }
        }

        /// <summary>
        /// The profile serves as its own device info.
        /// </summary>
        public IDeviceInfo DeviceInfo
        {
            get { return this; }
        }

        /// <summary>
        /// Creates a new HelloFPQuery on every read, so callers never share an instance through
        /// this property.
        /// </summary>
        public HelloQuery HelloQuery
        {
            get { return new HelloFPQuery(); }
        }

        #endregion
    }


    #endregion
    #region PB31

    /// <summary>
    /// Same layout as PB51Info, with "PB31" as Model. The classes share no base type, so a rule
    /// change made in one profile has to be repeated by hand in the others.
    /// </summary>
    public class PB31Info : IDeviceInfoAlias, Quabedor.Discovery.IDiscoveryInfo
    {
        /// <summary>
        /// Holds the five conditions built below and is shared by reference through Conditions.
        /// </summary>
        private DiscoveryConditionCol _conditions;


        /// <summary>
        /// Fills the collection in the same order as PB51Info, so index 0 again holds the SysDesc
        /// condition.
        /// </summary>
        public PB31Info()
        {
            _conditions = new DiscoveryConditionCol();
            // Case-insensitive and unanchored, so "pb31" anywhere in the description matches.
            DiscoveryCondition condType = new RequiredCondition(typeof(SysDesc), new Regex("PB31", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // Only "ESC/P" is accepted, a narrower pattern than PB51Info's three alternatives. The
            // slash has no special meaning in a regex and matches as itself.
            DiscoveryCondition condinterp = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex("ESC/P", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // Matches any reply that contains "9100", including longer numbers that contain it.
            DiscoveryCondition condRJ45 = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // Needs just one digit somewhere in the reply to match.
            DiscoveryCondition condStat = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // Null pattern: the name condition carries only the request type and the owner
            // delegate.
            DiscoveryCondition condName = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(GetObject));

            // The order of this array decides which condition GetFirstCondition returns.
            _conditions.AddRange(new DiscoveryCondition[] { condType, condinterp, condRJ45, condStat, condName }, true);
        }

        #region IDeviceInfo Members

        public System.Drawing.Image Image
        {
            get
            {
                return null;
            }
        }
        public string description
        {
            get
            {
                return "";
            }
        }

        public string GetPlatform()
        {
            return "Generic";
        }

        /// <summary>
        /// Virtual, so a subclass can supply its own alias text; the default is empty.
        /// </summary>
        public virtual string GetAlias()
        {
            return "";
        }

        /// <summary>
        /// Firmware reads through this method, so an override changes what Firmware reports.
        /// </summary>
        public virtual string GetFirmware()
        {
            return "Generic Firmware 1.0";
        }

        public string Firmware
        {
            get { return GetFirmware(); }
        }


        public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return null;
        }

        public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return null;
        }

        #endregion

        #region IDiscoveryInfo Members

        /// <summary>
        /// Drives both the SysDesc regex in EvaluateRequest and the AliasFactory model, so changing
        /// it changes both checks.
        /// </summary>
        public string Model
        {
            get { return "PB31"; }
        }

        public string DeviceId
        {
            get { return "ECPB31A"; }
        }

        /// <summary>
        /// Same evaluation rules as PB51: a positive port gives Success, status codes outside 1 to
        /// 8 render as "Unknown", and unknown request types give null.
        /// </summary>
        public Quabedor.Discovery.Evaluation EvaluateRequest(Request request)
        {
            // A port reply of "9100" gives Success with "9100", and "0" or "-1" gives Error.
            if (request is RTelnetPortRequest)
            {
                //rj45 (rjtelnet)
                if (int.Parse((string)request.Value) > 0)
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);

            }
            else if (request is SysStatusRequest)
            {
                //type
                int status = int.Parse((string)request.Value);
                string render = "";
                // For example "3" renders "Running" and "8" renders "Setup", while "12" falls to
                // default and renders "Unknown".
                switch (status)
                {
                    case 1:
                        render = "Unknown";
                        break;
                    case 2:
                        render = "Other";
                        break;
                    case 3:
                        render = "Running";
                        break;
                    case 4:
                        render = "Idle";
                        break;
                    case 5:
                        render = "Warning";
                        break;
                    case 6:
                        render = "Testing";
                        break;
                    case 7:
                        render = "Down";
                        break;
                    case 8:
                        render = "Setup";
                        break;
                    default:
                        render = "Unknown";
                        break;
                }

                return new Evaluation(request, ReturnLevel.Success, render, InfoType.Status);
            }
            else if (request is SysDesc)
            {
                // The pattern comes from Model, so only descriptions containing "PB31" give
                // Success.
                return new Evaluation(request, new Regex(Model, RegExOption.IgnoreCase).IsMatch((string)request.Value) ? ReturnLevel.Success : ReturnLevel.Error, Model, InfoType.Model);
            }
            else if (request is InterpreterVersionRequest)
            {
                // The reply text is stored as Firmware whatever AliasFactory decides for Model
                // "PB31".
                return new Evaluation(request, AliasFactory.CanCreateAlias((string)request.Value, Model) ? ReturnLevel.Success : ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
            }
            else if (request is NameRequest)
            {
                // The name text is kept as given, with no pattern check.
                return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
            }
            // Returned for any request type not tested above.
            return null;
        }
        #endregion

        #region IDiscoveryOwner Member

        /// <summary>
        /// Bound into every condition as the owner delegate, so conditions lead back to this
        /// PB31Info.
        /// </summary>
        public object GetObject()
        {
            return this;
        }
        #endregion


        #region CircuitRequest Members

        /// <summary>
        /// Reads the shared collection at index 0, which holds condType as long as AddRange keeps
        /// array order.
        /// </summary>
        public DiscoveryCondition GetFirstCondition()
        {
            return _conditions.Item(0);
        }


        public DiscoveryConditionCol Conditions
        {
            get { return _conditions; }
        }

        #endregion


        #region IDeviceInfoAlias Members

        /// <summary>
        /// Gives the same answer as the interpreter branch of EvaluateRequest for the same firmware
        /// text.
        /// </summary>
        public bool CanCreateAlias(string firmware)
        {
            return AliasFactory.CanCreateAlias(firmware, Model);
        }

        #endregion

        #region IIdentification Members

        public IdentificationQuerySet QuerySet
        {
            get { return null; }
        }

        public IDeviceInfo DeviceInfo
        {
            get { return this; }
        }

        /// <summary>
        /// Builds a fresh HelloFPQuery on each read.
        /// </summary>
        public HelloQuery HelloQuery
        {
            get { return new HelloFPQuery(); }
        }

        #endregion
    }


    #endregion 

    #region PB32

    /// <summary>
    /// Same layout as PB31Info, with "PB32" as Model and the same single interpreter pattern.
    /// </summary>
    public class PB32Info : IDeviceInfoAlias, Quabedor.Discovery.IDiscoveryInfo
    {
        private DiscoveryConditionCol _conditions;


        public PB32Info()
        {
            _conditions = new DiscoveryConditionCol();
            // Unanchored and case-insensitive, so a description containing "pb32" anywhere
            // matches.
            DiscoveryCondition condType = new RequiredCondition(typeof(SysDesc), new Regex("PB32", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // Accepts only "ESC/P", as in PB31Info and PB21Info.
            DiscoveryCondition condinterp = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex("ESC/P", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // Any reply containing "9100" matches this unanchored pattern.
            DiscoveryCondition condRJ45 = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // One digit anywhere in the reply is enough to match.
            DiscoveryCondition condStat = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition condName = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(GetObject));

            // Keeps the same order as the other profiles, with SysDesc first.
            _conditions.AddRange(new DiscoveryCondition[] { condType, condinterp, condRJ45, condStat, condName }, true);
        }

        #region IDeviceInfo Members

        public System.Drawing.Image Image
        {
            get
            {
                return null;
            }
        }
        public string description
        {
            get
            {
                return "";
            }
        }

        public string GetPlatform()
        {
            return "Generic";
        }

        public virtual string GetAlias()
        {
            return "";
        }

        /// <summary>
        /// Virtual; Firmware calls it, so an override changes both.
        /// </summary>
        public virtual string GetFirmware()
        {
            return "Generic Firmware 1.0";
        }

        public string Firmware
        {
            get { return GetFirmware(); }
        }


        public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return null;
        }

        public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return null;
        }

        #endregion

        #region IDiscoveryInfo Members

        /// <summary>
        /// Used as a literal regex pattern and as the AliasFactory model key.
        /// </summary>
        public string Model
        {
            get { return "PB32"; }
        }

        public string DeviceId
        {
            get { return "ECPB32A"; }
        }

        /// <summary>
        /// Same rules as the other profiles. Non-numeric port or status text makes int.Parse throw
        /// instead of returning Error.
        /// </summary>
        public Quabedor.Discovery.Evaluation EvaluateRequest(Request request)
        {
            // For example "9100" gives Success, while "0" gives Error with "0" kept as the value.
            if (request is RTelnetPortRequest)
            {
                //rj45 (rjtelnet)
                if (int.Parse((string)request.Value) > 0)
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
            }
            else if (request is SysStatusRequest)
            {
                //type
                int status = int.Parse((string)request.Value);
                string render = "";
                // Code 2 renders "Other" and code 5 renders "Warning"; any value outside 1 to 8
                // takes the default branch.
                switch (status)
                {
                    case 1:
                        render = "Unknown";
                        break;
                    case 2:
                        render = "Other";
                        break;
                    case 3:
                        render = "Running";
                        break;
                    case 4:
                        render = "Idle";
                        break;
                    case 5:
                        render = "Warning";
                        break;
                    case 6:
                        render = "Testing";
                        break;
                    case 7:
                        render = "Down";
                        break;
                    case 8:
                        render = "Setup";
                        break;
                    default:
                        render = "Unknown";
                        break;
                }

                return new Evaluation(request, ReturnLevel.Success, render, InfoType.Status);
            }
            else if (request is SysDesc)
            {
                // The Evaluation stores "PB32" as its value on both Success and Error, never the
                // reply text.
                return new Evaluation(request, new Regex(Model, RegExOption.IgnoreCase).IsMatch((string)request.Value) ? ReturnLevel.Success : ReturnLevel.Error, Model, InfoType.Model);
            }
            else if (request is InterpreterVersionRequest)
            {
                // The verdict comes from AliasFactory for Model "PB32", not from the constructor's
                // "ESC/P" pattern.
                return new Evaluation(request, AliasFactory.CanCreateAlias((string)request.Value, Model) ? ReturnLevel.Success : ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
            }
            else if (request is NameRequest)
            {
                return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
            }
            // Returned when the request type matches none of the branches above.
            return null;
        }
        #endregion

        #region IDiscoveryOwner Member

        /// <summary>
        /// Owner delegate target for every condition of this profile.
        /// </summary>
        public object GetObject()
        {
            return this;
        }
        #endregion


        #region CircuitRequest Members

        /// <summary>
        /// Returns whatever currently sits at index 0 of the shared collection.
        /// </summary>
        public DiscoveryCondition GetFirstCondition()
        {
            return _conditions.Item(0);
        }


        public DiscoveryConditionCol Conditions
        {
            get { return _conditions; }
        }

        #endregion


        #region IDeviceInfoAlias Members

        /// <summary>
        /// Delegates to AliasFactory with "PB32", matching the interpreter branch of
        /// EvaluateRequest.
        /// </summary>
        public bool CanCreateAlias(string firmware)
        {
            return AliasFactory.CanCreateAlias(firmware, Model);
        }

        #endregion

        #region IIdentification Members

        public IdentificationQuerySet QuerySet
        {
            get { return null; }
        }

        public IDeviceInfo DeviceInfo
        {
            get { return this; }
        }

        /// <summary>
        /// A new query object is created on each read.
        /// </summary>
        public HelloQuery HelloQuery
        {
            get { return new HelloFPQuery(); }
        }

        #endregion
    }

    #endregion

    #region PB21

    /// <summary>
    /// Same layout as PB32Info, with "PB21" as Model.
    /// </summary>
    public class PB21Info : IDeviceInfoAlias, Quabedor.Discovery.IDiscoveryInfo
    {
        private DiscoveryConditionCol _conditions;


        public PB21Info()
        {
            _conditions = new DiscoveryConditionCol();
            // Case-insensitive and unanchored, so "pb21" anywhere in the description matches.
            DiscoveryCondition condType = new RequiredCondition(typeof(SysDesc), new Regex("PB21", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // Accepts only "ESC/P", like PB31Info and PB32Info.
            DiscoveryCondition condinterp = new RequiredCondition(typeof(InterpreterVersionRequest), new Regex("ESC/P", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // Unanchored, so any reply containing "9100" matches.
            DiscoveryCondition condRJ45 = new EvaluatedCondition(typeof(RTelnetPortRequest), new Regex("9100", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            // Any digit in the reply satisfies this pattern.
            DiscoveryCondition condStat = new EvaluatedCondition(typeof(SysStatusRequest), new Regex("[0-9]", RegExOption.IgnoreCase), new GetTopOwnerDelegate(GetObject));
            DiscoveryCondition condName = new InformationalCondition(typeof(NameRequest), null, new GetTopOwnerDelegate(GetObject));

            // SysDesc comes first here, as in every profile in this file.
            _conditions.AddRange(new DiscoveryCondition[] { condType, condinterp, condRJ45, condStat, condName }, true);
        }

        #region IDeviceInfo Members

        public System.Drawing.Image Image
        {
            get
            {
                return null;
            }
        }
        public string description
        {
            get
            {
                return "";
            }
        }

        public string GetPlatform()
        {
            return "Generic";
        }

        public virtual string GetAlias()
        {
            return "";
        }

        /// <summary>
        /// Virtual; overriding it also changes Firmware.
        /// </summary>
        public virtual string GetFirmware()
        {
            return "Generic Firmware 1.0";
        }

        public string Firmware
        {
            get { return GetFirmware(); }
        }


        public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo)
        {
            return null;
        }

        public IDevice CreateDevice(string dataPath, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
        {
            return null;
        }

        #endregion

        #region IDiscoveryInfo Members

        /// <summary>
        /// Serves as both the SysDesc regex and the AliasFactory model key in EvaluateRequest.
        /// </summary>
        public string Model
        {
            get { return "PB21"; }
        }

        public string DeviceId
        {
            get { return "ECPB21A"; }
        }

        /// <summary>
        /// Same rules as the other profiles: a positive port gives Success, zero or less gives
        /// Error, and status codes outside 1 to 8 render as "Unknown".
        /// </summary>
        public Quabedor.Discovery.Evaluation EvaluateRequest(Request request)
        {
            if (request is RTelnetPortRequest)
            {
                //rj45 (rjtelnet)
                if (int.Parse((string)request.Value) > 0)
                    return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.TCPPort);
                else
                    return new Evaluation(request, ReturnLevel.Error, (string)request.Value, InfoType.TCPPort);
            }
            else if (request is SysStatusRequest)
            {
                //type
                int status = int.Parse((string)request.Value);
                string render = "";
                // Code 6 renders "Testing", code 4 renders "Idle", and 0 renders "Unknown" through
                // default.
                switch (status)
                {
                    case 1:
                        render = "Unknown";
                        break;
                    case 2:
                        render = "Other";
                        break;
                    case 3:
                        render = "Running";
                        break;
                    case 4:
                        render = "Idle";
                        break;
                    case 5:
                        render = "Warning";
                        break;
                    case 6:
                        render = "Testing";
                        break;
                    case 7:
                        render = "Down";
                        break;
                    case 8:
                        render = "Setup";
                        break;
                    default:
                        render = "Unknown";
                        break;
                }

                return new Evaluation(request, ReturnLevel.Success, render, InfoType.Status);
            }
            else if (request is SysDesc)
            {
                // On a match, "PB21" is stored as the value rather than the description text.
                return new Evaluation(request, new Regex(Model, RegExOption.IgnoreCase).IsMatch((string)request.Value) ? ReturnLevel.Success : ReturnLevel.Error, Model, InfoType.Model);
            }
            else if (request is InterpreterVersionRequest)
            {
                // The reply text is kept as Firmware, and the verdict depends on AliasFactory for
                // "PB21".
                return new Evaluation(request, AliasFactory.CanCreateAlias((string)request.Value, Model) ? ReturnLevel.Success : ReturnLevel.Error, (string)request.Value, InfoType.Firmware);
            }
            else if (request is NameRequest)
            {
                return new Evaluation(request, ReturnLevel.Success, (string)request.Value, InfoType.Name);
            }
            // Reached only for a request type outside the five handled above.
            return null;
        }
        #endregion

        #region IDiscoveryOwner Member

        /// <summary>
        /// Every condition's owner delegate returns this PB21Info.
        /// </summary>
        public object GetObject()
        {
            return this;
        }
        #endregion


        #region CircuitRequest Members

        /// <summary>
        /// Reads index 0 of the collection that Conditions also exposes.
        /// </summary>
        public DiscoveryCondition GetFirstCondition()
        {
            return _conditions.Item(0);
        }


        public DiscoveryConditionCol Conditions
        {
            get { return _conditions; }
        }

        #endregion


        #region IDeviceInfoAlias Members

        /// <summary>
        /// Makes the same AliasFactory check as the interpreter branch, so both agree for the same
        /// firmware.
        /// </summary>
        public bool CanCreateAlias(string firmware)
        {
            return AliasFactory.CanCreateAlias(firmware, Model);
        }

        #endregion

        #region IIdentification Members

        public IdentificationQuerySet QuerySet
        {
            get { return null; }
        }

        public IDeviceInfo DeviceInfo
        {
            get { return this; }
        }

        /// <summary>
        /// Creates a new HelloFPQuery on each read, so callers never share one.
        /// </summary>
        public HelloQuery HelloQuery
        {
            get { return new HelloFPQuery(); }
        }

        #endregion
    }

    #endregion
}
