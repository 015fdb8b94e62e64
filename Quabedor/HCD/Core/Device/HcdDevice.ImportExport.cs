/*
 * Exposes a device's wireless, IPv6, certificate and roaming settings as properties over the
 * UserConfig parameter table, and moves whole configurations in and out as XML files. Each
 * property turns a ParamType into a table key with keyValueOf, casts the entry to
 * StringParameterBase or EnumeratedParameterBase, and reads its DisplayName, Value,
 * EnumeratedValues or Positions. Import reads a file, checks its header and that its model-name
 * prefix matches the device's, loads it into the repository or into StoredConfig, rewrites the
 * repository files, copies StoredConfig into UserConfig and then raises onChange.
 * ExportGeneralSettings walks UserConfig's parameters in schema order, builds nested elements from
 * each key's XPath and comma-separated name parts, wraps them in DeviceInfo/Subsystem elements and
 * writes settings.xml into the working directory.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml;
using Quabedor.Communication;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Discovery;
using Quabedor.HCD.Core.Configuration;
using System.Xml.Schema;
using System.Linq;
using System.Text;

namespace Quabedor.HCD.Core.Device
{
    public abstract partial class HcdDevice : DeviceBase, IDialog, IProgressProvider, INotification, ILanguageWizard, IPQWizard, INetworkWizard, IFWWizard, IDataExchange, IFactoryDefaultWizard
    {
        /// <summary>
        /// Gives "" when the table lookup for ServerCommonName2 yields null, so text bindings need
        /// no null check; otherwise the parameter's DisplayName.
        /// </summary>
        public string ServerCommonName2String
        {
            get
            {

                // The key is looked up twice, once for the null test and once for the cast; an
                // entry that is not a StringParameterBase makes the cast throw
                // InvalidCastException.
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.ServerCommonName2)] == null)
                    return "";
                else
                {
                    return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.ServerCommonName2)]).DisplayName;
                }
            }
        }
        /// <summary>
        /// Has no null test: if the SubnetMaskWireless lookup yields null, reading DisplayName
        /// throws NullReferenceException, so the parameter must be present before this is read.
        /// </summary>
        public String IPv4SubnetMaskStringWireless
        {
            get
            {
                return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.SubnetMaskWireless)]).DisplayName;
            }
        }

        /// <summary>
        /// Returns null, not an empty array, when the FastRoaming parameter is absent; callers must
        /// test for null before indexing.
        /// </summary>
        public string[] FastRoaming
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.FastRoaming)] != null)
                    return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.FastRoaming)]).EnumeratedValues;
                else
                    return null;
            }
	   }
        /// <summary>
        /// Reads Positions from the same FastRoaming entry that FastRoaming reads EnumeratedValues
        /// from, so the two arrays describe one parameter.
        /// </summary>
        public string[] FastRoamingPositions
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.FastRoaming)] != null)
                    return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.FastRoaming)]).Positions;
                else
                    return null;
            }
        }
        /// <summary>
        /// Gives "" when absent, unlike the array properties above, which give null.
        /// </summary>
        public string FastRoamingString
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.FastRoaming)] != null)
                    return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.FastRoaming)]).DisplayName;
                else
                    return "";
            }
        }
        /// <summary>
        /// Same pattern as FastRoaming, over the MixedMode parameter: null when the entry is
        /// missing.
        /// </summary>
        public string[] MixedMode
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.MixedMode)] != null)
                    return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.MixedMode)]).EnumeratedValues;
                else
                    return null;
            }
        }
        /// <summary>
        /// Positions of the same MixedMode entry; null when the entry is missing.
        /// </summary>
        public string[] MixedModePositions
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.MixedMode)] != null)
                    return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.MixedMode)]).Positions;
                else
                    return null;
            }
        }

        /// <summary>
        /// DisplayName of MixedMode, or "" when the entry is missing.
        /// </summary>
        public string MixedModeString
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.MixedMode)] != null)
                    return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.MixedMode)]).DisplayName;
                else
                    return "";
            }
        }

        /// <summary>
        /// No null test: a missing ValidateCertificate entry throws NullReferenceException on
        /// DisplayName.
        /// </summary>
        public string ValidateCertificateString
        {
            get
            {
                return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.ValidateCertificate)]).DisplayName;
            }
        }
        /// <summary>
        /// DisplayName of AcquirePAC, or "" when the entry is missing.
        /// </summary>
        public string AcquirePACString
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.AcquirePAC)] != null)
                    return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.AcquirePAC)]).DisplayName;
                else
                    return "";
            }
        }
        /// <summary>
        /// This property and the five after it (CA certificate, client certificate, client key and
        /// PAC actions) have no null test, so each of those parameters must exist in UserConfig or
        /// the read throws.
        /// </summary>
        public string[] CACertificateActionWireless
        {
            get
            {
                return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.CACertificateAction)]).EnumeratedValues;
            }
        }
        /// <summary>
        /// Positions of the same CACertificateAction entry whose EnumeratedValues the property
        /// above returns.
        /// </summary>
        public string[] CACertificateActionWirelessPositions
        {
            get
            {
                return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.CACertificateAction)]).Positions;
            }
        }
        public string[] ClientCertificateActionWireless
        {
            get
            {
                return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.ClientCertificateAction)]).EnumeratedValues;
            }
        }
        public string[] ClientCertificateActionWirelessPositions
        {
            get
            {
                return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.ClientCertificateAction)]).Positions;
            }
        }
        public string[] ClientKeyActionWireless
        {
            get
            {
                return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.ClientKeyAction)]).EnumeratedValues;
            }
        }
        public string[] ClientKeyActionWirelessPositions
        {
            get
            {
                return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.ClientKeyAction)]).Positions;
            }
        }
        public string[] PACActionWireless
        {
            get
            {
                return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.PACAction)]).EnumeratedValues;
            }
        }
        public string[] PACActionWirelessPositions
        {
            get
            {
                return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.PACAction)]).Positions;
            }
        }

        /// <summary>
        /// Ethernet default router; a missing or non-string entry throws rather than giving "".
        /// </summary>
        public string IPv4DefaultRouterString
        {
            get
            {
                return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.DefaultRouterEthernet)]).DisplayName;
            }
        }

        /// <summary>
        /// Wireless counterpart of IPv4DefaultRouterString, with the same lack of a null test.
        /// </summary>
        public string IPv4DefaultRouterStringWireless
        {
            get
            {
                return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.DefaultRouterWireless)]).DisplayName;
            }
        }
        /// <summary>
        /// Ethernet IPv6 assignment method as display text, or "" when the entry is missing.
        /// </summary>
        public string IPv6IPAssignmentMethodString
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAssignmentMethodEthernetIPv6)] != null)
                    return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAssignmentMethodEthernetIPv6)]).DisplayName;
                else
                    return "";
            }
        }
        /// <summary>
        /// Wireless IPv6 assignment method as display text, or "" when the entry is missing.
        /// </summary>
        public string IPv6IPAssignmentMethodStringWireless
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAssignmentMethodWirelessIPv6)] != null)
                    return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAssignmentMethodWirelessIPv6)]).DisplayName;
                else
                    return "";
            }
        }
        /// <summary>
        /// Ethernet IPv6 address as display text, or "" when the entry is missing.
        /// </summary>
        public string IPv6IPAddressString
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAddressEthernetIPv6)] != null)
                    return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAddressEthernetIPv6)]).DisplayName;
                else
                    return "";
            }
        }
        /// <summary>
        /// Wireless IPv6 address as display text, or "" when the entry is missing.
        /// </summary>
        public string IPv6IPAddressStringWireless
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAddressWirelessIPv6)] != null)
                    return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAddressWirelessIPv6)]).DisplayName;
                else
                    return "";
            }
        }

        /// <summary>
        /// Reads and writes Value rather than DisplayName, and the setter changes the parameter
        /// object held in UserConfig directly; neither accessor tests for a missing entry.
        /// </summary>
        public string SSID
        {
            get
            {
                return ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.NetworkNameSSID)]).Value;
            }
            set
            {
                ((StringParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.NetworkNameSSID)]).Value = value;
            }
        }

        /// <summary>
        /// Works on the enumerated Value of NetworkType, the same field the export writes out after
        /// parsing it as an integer.
        /// </summary>
        public string WirelessNetworkType
        {
            get
            {
                return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.NetworkType)]).Value;
            }
            set
            {
                ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.NetworkType)]).Value = value;
            }
        }

        /// <summary>
        /// Getter gives "" when the Band entry is missing.
        /// </summary>
        public string WirelessBand
        {
            get
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.Band)] != null)
                    return ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.Band)]).Value;
                else
                    return "";
            }
            // When the Band entry is missing the assignment is dropped without an error, so
            // callers cannot tell that nothing was stored.
            set
            {
                if (UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.Band)] != null)
                    ((EnumeratedParameterBase)UserConfig.Parameters[UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.Band)]).Value = value;
            }
        }

        #region APPLY methods

        /// <summary>
        /// Starts UpdateAsync with onWWAsyncResultEvent as its completion callback and returns at
        /// once; results arrive through that callback, not here.
        /// </summary>
        void INetworkWizard.Apply()
        {
            UpdateAsync(onWWAsyncResultEvent);
        }

        /// <summary>
        /// This and the following Obsolete members have empty bodies, so calling them changes no
        /// state.
        /// </summary>
        [Obsolete]
        public void ChangeConnectionToSerial()
        {
        }

        [Obsolete]
        public void ChangeConnectionToNetwork()
        {
        }

        [Obsolete]
        public void ValidatePresharedKey(String key)
        { }

        [Obsolete]
        public void ValidateSSID(String ssid)
        { }

        [Obsolete]
        public void ValidateWepKey(String key)
        { }
        #endregion

        #region Import

        /// <summary>
        /// Parses the file at path and, when its header and model prefix fit this device, applies
        /// it; every failure is reported through a message box and nothing is thrown to the caller.
        /// </summary>
        public void Import(string path)
        {
            // Passed by ref to the repository and parameter loaders, which may fill it in.
            PrinterSettings printerInfo = new PrinterSettings();
            StreamReader streamReader = new StreamReader(path);
            // Filled from the file's SystemInfo children and, on a device without a serial number,
            // handed to the repository loader by ref.
            SystemInfo sysInfo = new SystemInfo();
            XmlDocument configXML = new XmlDocument();
            string allContent = streamReader.ReadToEnd();
            string devName = "";
            string filePrefixName = "";

            // The reader is closed before any parsing, so the file is no longer held open while
            // the rest of Import runs.
            streamReader.Close();

            // The file must begin with exactly this declaration and root tag, with the line break
            // the repository's writer puts there (Environment.NewLine), so a file saved with a
            // different encoding label, other line endings or extra leading whitespace goes to
            // the invalid-file message without being parsed.
            if (allContent.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine + "<PrintSet Type=\"Device\""))
            {
                try
                {
                    // Everything from here to the end of the try goes to the invalid-file message
                    // on any exception, including malformed XML that passed the header test.
                    configXML.LoadXml(allContent);

                    // "//SystemInfo" takes the first SystemInfo element anywhere in the document;
                    // each of its child nodes is stored in sysInfo under its node name with its
                    // inner text as the value.
                    XmlNode sysNode = configXML.SelectSingleNode("//SystemInfo");

                    if (sysNode != null)
                    {
                        XmlNodeList sysChildList = sysNode.ChildNodes;

                        foreach (XmlNode childNode in sysChildList)
                        {
                            string keyname = childNode.Name;
                            string valuename = childNode.InnerText;
                            sysInfo[keyname] = valuename;
                        }
                    }

                    // Only the first four characters of the model name are compared; for example
                    // "ABCD-100" in the file and "ABCD-200" on the device both give "ABCD" and
                    // pass, while a name of four or fewer characters is compared whole.
                    if (sysInfo[SystemInfoType.ModelName].Length > 4)
                    {
                        filePrefixName = sysInfo[SystemInfoType.ModelName].Substring(0, 4);
                    }
                    else
                    {
                        filePrefixName = sysInfo[SystemInfoType.ModelName];
                    }

					if (_repositorty.SysInfo[SystemInfoType.ModelName].Length > 4)
                    {
                        devName = _repositorty.SysInfo[SystemInfoType.ModelName].Substring(0, 4);
                    }
                    else
                    {
                        devName = _repositorty.SysInfo[SystemInfoType.ModelName];
                    }

                    // On a mismatch the warning is shown and the method returns before anything is
                    // loaded, written or copied.
                    if (devName != filePrefixName)
                    {
                        string hint = Globals.GetString("HCDDevice_Import_PlatformVersionMismatch_Part1");
                        CustomMessageBox1.ShowBox(hint, Globals.GetString("General_String_Warning"), "warning", Globals.GetString("Dialog_Button_OK"));
                        return;
                    }
                    // An empty serial number in the repository's Pdi selects the full load, which
                    // also takes sysInfo; otherwise only parameters and resources are loaded into
                    // StoredConfig.
                    if (_repositorty.Pdi.SerialNo == "")
                    {
                        _repositorty.LoadXml(allContent, ref printerInfo, ref sysInfo);
                    }
                    else
                    {
                        bool importIPAddress = false;
                        // The comparison is case-sensitive, so only the exact value "Import" turns
                        // IP import on; any other setting, such as "import", leaves it off.
                        if (GetAppSettings(AppSettingFilename, "ImportIPOption").Equals("Import"))
                        {
                            importIPAddress = true;
                        }
                        else
                        {
                            importIPAddress = false;
                        }

                        // Parameters go in before resources, both read from the same file text.
                        StoredConfig.Parameters.LoadXml(allContent, ref printerInfo, importIPAddress);
                        StoredConfig.Resources.LoadXml(allContent);
                    }

                    // Runs after either branch, so the imported data is written to the data,
                    // schema and alias files.
                    _repositorty.WriteXMLfile(DataFilename, SchemaFileName, IPLAliasFileName, DaldeBexAliasFileName);
					
					// UserConfig is refreshed from StoredConfig only after the files are written,
					// so the properties above show the imported values from here on.
					UserConfig.CopyData(StoredConfig, false);

					// Raised last, so listeners see UserConfig already updated.
					onChange();
                }
                catch (Exception)
                {
                    // Any exception in the block above gives this error; changes made before the
                    // exception, such as an already loaded StoredConfig, are not undone.
                    string hint = Globals.GetString("HCDDevice_Import_InvalidConfigurationFile");
                    CustomMessageBox1.ShowBox(hint, Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
                }

            }
            else
            {
                // Reached when the header test fails; the file is not parsed at all.
                string hint = Globals.GetString("HCDDevice_Import_InvalidConfigurationFile");
                CustomMessageBox1.ShowBox(hint, Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
            }
        }
        /// <summary>
        /// Always true; no state is examined.
        /// </summary>
        public bool CanExport()
        {
            return true;
        }
        /// <summary>
        /// Always true; path is not examined.
        /// </summary>
        public bool CanImport(string path)
        {
            return true;
        }

        /// <summary>
        /// Read-only view of _workingDirectory, the folder ExportGeneralSettings writes
        /// settings.xml into.
        /// </summary>
        public string WorkDirectory
        {
            get
            {
                return _workingDirectory;
            }

        }

        /// <summary>
        /// Builds the tree in configXML while fatherNode tracks the element new nodes go under,
        /// starting at the document itself; build errors skip the affected parameter, while errors
        /// during writing are rethrown.
        /// </summary>
        public void ExportGeneralSettings()
        {
            string filepath = Path.Combine(_workingDirectory, "settings.xml");
            XmlDocument configXML = new XmlDocument();
            System.Xml.XmlNode fatherNode;

            fatherNode = configXML;

            try
            {
                if (configXML != null)
                {
                    System.Xml.XmlNode aimNode;
                    string targetXPath = "";
                    string tempPath = "";
                    // Per-parameter state (path so far, name index i, whether a reusable node was
                    // found), reset after each parameter.
                    bool alrdyCreated = false;
                    int i = 0;

                    // The table gives values by key and schemaOrder gives the order, so elements
                    // appear in schema order rather than hash order.
                    IDictionary paramList = UserConfig.Parameters.GetHashTable();
                    ArrayList schemaOrder = UserConfig.Parameters.GetSchemaOrder();

                    foreach (Object key in schemaOrder)
                    {
                        // An exception while building one parameter is swallowed by the empty
                        // catch, so that parameter is left out and the loop goes on.
                        try
                        {
                            // Keys listed in the schema order but absent from the table are
                            // skipped.
                            if (paramList[key] != null)
                            {
                                IParameter paramObject = paramList[key] as IParameter;
                                string keyName = key.ToString();
                                object paramptrObj = paramList[key];
                                // The Ethernet and wireless IPv4 addresses and the printer name
                                // are never written to the exported file.
                                if (keyName == UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAddressEthernetIPv4))
                                    continue;
                                if (keyName == UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.IPAddressWirelessIPv4))
                                    continue;
                                if (keyName == UserConfig.Parameters.keyValueOf(Configuration.Parameter.ParamType.PrinterName))
                                    continue;

                                string targetValue;
                                if (paramptrObj != null)
                                {
                                    if (paramList[key] is Configuration.Parameter.EnumeratedParameterBase)
                                    {
                                        // Enumerated values are parsed and reformatted as
                                        // integers, for example "03" becomes "3"; a non-numeric
                                        // Value throws FormatException and that parameter is
                                        // dropped by the catch.
                                        int posIndex = int.Parse(((EnumeratedParameterBase)paramptrObj).Value);
                                        targetValue = posIndex.ToString();
                                    }
                                    else
                                    {
                                        // Line breaks are stripped, so "a\r\nb" is written as
                                        // "ab"; a null Value throws and drops the parameter.
                                        targetValue = paramObject.Value.Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
                                    }
                                }
                                else
                                {
                                    targetValue = null;
                                }

                                // The key holds one name per level, matched by index i to the
                                // non-empty '/' segments of the XPath; for example, if GetXPath
                                // gave "/Group/Group/Field" for "Net,Wifi,SSID", the empty first
                                // segment is skipped and i runs 0, 1, 2 over "Net", "Wifi",
                                // "SSID".
                                string[] targetNames = keyName.Split(',');
                                targetXPath = GetXPath(keyName);
                                string[] MemberNames = targetXPath.Split('/');

                                // An empty key or a null value adds no nodes, and the reset below
                                // is skipped too.
                                if ((string.Compare(keyName, "") != 0) && (targetValue != null))
                                {
                                    foreach (string MemberString in MemberNames)
                                    {
                                        alrdyCreated = false;

                                        if (!string.IsNullOrEmpty(MemberString))
                                        {
                                            // tempPath is absolute, so SelectNodes returns every
                                            // element at this depth with this element name under
                                            // any parent; the Name and ParentNode checks below
                                            // pick the right one.
                                            tempPath += "/" + MemberString.Trim();
                                            System.Xml.XmlNodeList tempPathNodes = configXML.SelectNodes(tempPath);
                                            // No element exists at this path yet, so a new one is
                                            // made and the walk descends into it.
                                            if (tempPathNodes.Count == 0)
                                            {
                                                //查找不到对应的Node，则再生成Element
                                                aimNode = configXML.SelectSingleNode(tempPath);
                                                if (aimNode == null)
                                                {
                                                    aimNode = configXML.CreateElement(MemberString);
                                                    XmlAttribute attr = configXML.CreateAttribute("Name");
                                                    attr.Value = targetNames[i];
                                                    aimNode.Attributes.Append(attr);

                                                    // Only leaf Field elements carry the value;
                                                    // intermediate elements get just a Name attribute.
                                                    if (aimNode.Name == "Field")
                                                        aimNode.InnerText = targetValue;

                                                    // XmlDocument allows a single root element, so while
                                                    // fatherNode is the document a second, different
                                                    // first-level element makes AppendChild throw and
                                                    // the catch drops that parameter.
                                                    fatherNode.AppendChild(aimNode);
                                                    fatherNode = aimNode;
                                                }
                                            }
                                            else if (tempPathNodes.Count > 0)
                                            {
                                                // Matches are scanned in document order; a node is
                                                // reused only when both its Name and its parent fit.
                                                foreach (System.Xml.XmlNode tempPathNode in tempPathNodes)
                                                {
                                                    // Only an existing node under the current parent whose
                                                    // Name matches the key part at this level is reused.
                                                    // Names are compared untrimmed here.
                                                    if (tempPathNode.Attributes["Name"].Value == targetNames[i] && tempPathNode.ParentNode == fatherNode)
                                                    {
                                                        //aim to find the same layer node
                                                        aimNode = tempPathNode;
                                                        if (aimNode == null)
                                                        {
                                                            aimNode = configXML.CreateElement(MemberString);
                                                            XmlAttribute attr = configXML.CreateAttribute("Name");
                                                            attr.Value = targetNames[i].Trim();
                                                            aimNode.Attributes.Append(attr);
                                                            if (aimNode.Name == "Field")
                                                            {
                                                                aimNode.InnerText = targetValue;
                                                                fatherNode.AppendChild(aimNode);
                                                                fatherNode = aimNode;//向子节点发展
                                                                alrdyCreated = true;  //如果找到对应的level，并且Name刚好相等，那么就为true；
                                                            }
                                                        }
                                                        else if (aimNode != null)
                                                        {
                                                            if (aimNode.Attributes["Name"].Value != targetNames[i])
                                                            {
                                                                fatherNode = aimNode.ParentNode;
                                                                aimNode = configXML.CreateElement(MemberString);
                                                                XmlAttribute attr = configXML.CreateAttribute("Name");
                                                                attr.Value = targetNames[i];
                                                                aimNode.Attributes.Append(attr);

                                                                if (aimNode.Name == "Field")
                                                                    aimNode.InnerText = targetValue;

                                                                fatherNode.AppendChild(aimNode);
                                                                fatherNode = aimNode;
                                                            }
                                                            else if (aimNode.Attributes["Name"].Value == targetNames[i])
                                                            {
                                                                //如果查找到的节点内容相同，但是节点为Field类型，那么就需要查看其父节点是否正确
                                                                if (aimNode.Name == "Field")
                                                                {
                                                                    // For a Field whose Name matches, the parent's Name
                                                                    // must equal the previous key part; otherwise the
                                                                    // scan stops and a separate Field is created below.
                                                                    int currentI = i;
                                                                    if (aimNode.ParentNode.Attributes["Name"].Value == targetNames[currentI - 1])
                                                                    {
                                                                        alrdyCreated = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        alrdyCreated = false;
                                                                        break;
                                                                    }
                                                                }
                                                                fatherNode = aimNode;
                                                                //对应找到了对应的name
                                                                alrdyCreated = true;
                                                            }
                                                        }
                                                    }
                                                }

                                                // No reusable node was found, so a new element goes
                                                // under the current parent; for example, after
                                                // "Net,Wifi,SSID", the key "Net,Wifi,Band" reuses
                                                // Net and Wifi and then gets a new Field named Band
                                                // here.
                                                if (alrdyCreated == false)
                                                {
                                                    aimNode = configXML.CreateElement(MemberString);
                                                    XmlAttribute attr = configXML.CreateAttribute("Name");
                                                    attr.Value = targetNames[i];
                                                    aimNode.Attributes.Append(attr);

                                                    if (aimNode.Name == "Field")
                                                        aimNode.InnerText = targetValue;

                                                    fatherNode.AppendChild(aimNode);
                                                    fatherNode = aimNode;
                                                }
                                            }
                                            // i advances only for non-empty segments, keeping it
                                            // aligned with the key's name parts.
                                            i++;
                                        }
                                    }

                                    targetXPath = GetXPath(keyName);
                                    // Resetting i, tempPath and fatherNode makes the next
                                    // parameter start again from the document root.
                                    i = 0;
                                    tempPath = "";
                                    aimNode = null;
                                    fatherNode = configXML;
                                    alrdyCreated = false;
                                };
                            };
                        }
                        catch { }
                    }
                }
            }

            catch
            {
            }

            // InnerXml serializes the built tree without an XML declaration, so it can be spliced
            // as text inside the wrapper elements.
            string tempString = configXML.InnerXml.ToString();

            using (StringWriter sw = new StringWriter())
            {
                // The writer reports the StringWriter's UTF-16 encoding, so WriteStartDocument
                // emits encoding="utf-16", which is replaced further down.
                using (XmlTextWriter writer = new XmlTextWriter(sw))
                {
                    writer.Formatting = Formatting.Indented;

                    using (sw)
                    {
                        try
                        {
                            //写入相关文件头
                            writer.WriteStartDocument();

                            XmlDocument tempConfigXML = new XmlDocument();
                            StringBuilder sb = new StringBuilder();
                            // The wrapper has empty Type, Family and Model attributes; if no
                            // parameter was built, tempString is empty and only the two wrapper
                            // elements are written.
                            sb.Append("<DeviceInfo Type=\"\" Family=\"\" Model=\"\" Version=\"1.0\">");
                            sb.Append("<Subsystem Version=\"1.0\" Name=\"Printer\">");
                            sb.Append(tempString);
                            sb.Append("</Subsystem>");
                            sb.Append("</DeviceInfo>");

                            // Reparsing the combined text puts the wrapper and the built tree into
                            // one document that Save can write through the indenting writer.
                            tempConfigXML.LoadXml(sb.ToString());

                            tempConfigXML.Save(writer);

                            writer.WriteEndDocument();
                        }
						catch (Exception ex)
						{
							throw ex;
						}
                        finally
                        {
                            // After Close, the StringWriter's text can still be read with
                            // ToString, which the check and the file write below rely on.
                            sw.Close();
                        }

                        // The file is only written when output was produced;
                        // StreamWriter(filepath) replaces any existing settings.xml.
                        if (sw != null && sw.ToString() != "")
                        {
                            using (StreamWriter streamWriter = new StreamWriter(filepath))
                            {
                                try
                                {
                                    // StreamWriter writes UTF-8 by default, so the declaration is
                                    // changed from utf-16 to utf-8 to match the bytes on disk.
                                    streamWriter.Write(sw.ToString().Replace("=\"utf-16\"", "=\"utf-8\""));
                                }
								catch (Exception ex)
								{
									throw ex;
								}
                                finally
                                {
                                    streamWriter.Close();
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

    }
}
