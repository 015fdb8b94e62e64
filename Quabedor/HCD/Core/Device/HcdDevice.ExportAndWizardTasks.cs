/*
 * Exports a hashtable of printer settings to an indented XML file, and runs factory-default and
 * print-quality wizard operations against the printer. The export turns each comma-separated key
 * into a path of Group elements ending in a Field, wraps the result in a DeviceInfo/Subsystem
 * envelope, and saves it under the working directory's SpecificSettingFiles folder. The
 * factory-default and wizard operations each run on a worker thread. The shared _workerThread
 * field lets only one of them start at a time, and _currentAsyncResultHandler holds where that
 * run's result is sent. Each run opens the printer port only if it is closed and closes it
 * afterwards, and publishes TimerDrivenTask progress through OnAddTask and OnKillTask. The file
 * also derives interface capabilities from which configuration parameters exist, and defines
 * MyDevice, a concrete HcdDevice that names its icon after the device model.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Threading;
using System.Reflection;
using System.Text;

using Quabedor;
using Quabedor.Communication;
using Quabedor.Discovery;
using Quabedor.HCD.Core;
using Quabedor.HCD.Core.Device;
using Quabedor.HCD.Core.Exceptions;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.Shared;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.WirelessWizard;
using Quabedor.Communication.Discovery;
using System.Windows.Forms;
using AppCfg = Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Device
{
    public abstract partial class HcdDevice : DeviceBase, IDisposable, IDialog, IProgressProvider, INotification, ILanguageWizard, IPQWizard, INetworkWizard, IFWWizard, IDataExchange, IFactoryDefaultWizard
    {

    #region Exporting the Printer Settings methods
        public void ExportSpecificSettings(string fileName, Hashtable ht)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // The tree is built downward from here: each new element is appended under rootNode,
            // and rootNode then moves to that element. It is reset to the export container after
            // every key.
            XmlNode exportRoot = xmlDoc.AppendChild(xmlDoc.CreateElement("Settings"));
            XmlNode rootNode = exportRoot;
            XmlAttribute xmlAttr;
            string strXmlData = string.Empty;
            string key = "";
            string val = "";
            int i = 0;

            try
            {
                if (xmlDoc != null)
                {
                    XmlNode currentNode;

                    string testXpath = "";
                    string Xpath = "";
                    bool found = false;

                    // run through the settings 
                    foreach (var myKeyObj in ht.Keys)
                    {
                        try
                        {
                            if (ht[myKeyObj] != null)
                            {
                                key = myKeyObj.ToString();

                                var tempObj = ht[myKeyObj];
                                if (tempObj != null)
                                {
                                    // For enumerated parameters the exported value is the position
                                    // code, not the display text: the value's index in
                                    // EnumeratedValues selects the entry in Positions. A value
                                    // that is not in the list gives index -1, the lookup throws,
                                    // and the per-key catch drops that key.
                                    if ((UserConfig.Parameters[myKeyObj.ToString()] as Quabedor.HCD.Core.Configuration.Parameter.EnumeratedParameterBase) != null)
                                    {
                                        int index = Array.IndexOf((UserConfig.Parameters[myKeyObj.ToString()] as Quabedor.HCD.Core.Configuration.Parameter.EnumeratedParameterBase).EnumeratedValues, tempObj.ToString());
                                        val = (UserConfig.Parameters[myKeyObj.ToString()] as Quabedor.HCD.Core.Configuration.Parameter.EnumeratedParameterBase).Positions[index];
                                    }
                                    else
                                    {
                                        // Line breaks are removed because the value is later
                                        // assigned to InnerXml, which parses it as markup. A value
                                        // containing <, > or & is wrapped in CDATA so it stays
                                        // plain text. For example, "a<b" becomes
                                        // "<![CDATA[a<b]]>".
                                        val = tempObj.ToString().Replace("\r\n", "").Replace("\r", "").Replace("\n", "");

                                        if (val.Contains(">") || val.Contains("<") || val.Contains("&"))
                                        {
                                            // XML Encoding to CDATA
                                            val = "<![CDATA[" + val + "]]>";
                                        }

                                    }
                                }
                                else
                                {
                                    val = null;
                                }

                                // arrKeys supplies the Name for each element, matched by index to
                                // the segments of testXpath. GetXPath emits exactly one segment
                                // per key part, so both arrays have the same count.
                                string[] arrKeys = key.Split(',');
                                testXpath = GetXPath(key);

                                string[] testXKeys = testXpath.Split('/');



                                // A key is exported only when it is non-empty and its value is not
                                // null. The path walk then starts from rootNode, which is the
                                // Settings element at this point.
                                if (key != "" && val != null) // added to keep the Blank Settings from being sent 
                                {
                                    // Get the appropriate path in the Xml File
                                    // if the path does not exists then create the necessary Nodes in the Xml tree 
                                    i = 0;
                                    foreach (string arrKey in testXKeys)
                                    {
                                        found = false;
                                        if (!string.IsNullOrEmpty(arrKey))
                                        {
                                            Xpath = Xpath + "/" + arrKey.Trim();

                                            // get the nodelist for the current path in Xml file 
                                            XmlNodeList nodeList = rootNode.SelectNodes(arrKey.Trim());

                                            // if the nodelist size is 0  then Node are not present in Xml file 
                                            if (nodeList.Count == 0)
                                            {

                                                // No child has this element name yet, so a new
                                                // element is created, named after the key part,
                                                // given the value if it is the Field, and becomes
                                                // the level the next segment is searched under.
                                                currentNode = rootNode.SelectSingleNode(arrKey.Trim());

                                                // create a Node with the name same as in the Xpath
                                                if (currentNode == null)
                                                {
                                                    currentNode = xmlDoc.CreateElement(arrKey);

                                                    // create an attribute and set the Name attribute to same as the key name
                                                    xmlAttr = xmlDoc.CreateAttribute("Name");
                                                    xmlAttr.Value = arrKeys[i];
                                                    currentNode.Attributes.Append(xmlAttr);
                                                    // if the Node is named "Field as in Revision Config file 
                                                    // then appent the text value

                                                    if (currentNode.Name == "Field")
                                                    {
                                                        currentNode.InnerXml = val;
                                                    }
                                                    rootNode.AppendChild(currentNode);
                                                    rootNode = currentNode;
                                                }

                                            }
                                            else if (nodeList.Count > 0)
                                            {
                                                // Several children may share the element name, so
                                                // the one whose Name attribute equals the current
                                                // key part is chosen. When one matches, rootNode
                                                // descends into it and found is set. When none
                                                // matches, the !found block below adds a sibling.
                                                foreach (XmlNode node in nodeList)
                                                {

                                                    // Every element this method creates carries a Name
                                                    // attribute, so this lookup finds one on the nodes
                                                    // built here.
                                                    if (node.Attributes["Name"].Value == arrKeys[i])
                                                    {
                                                        // Try get the Node from current position in the Xml tree
                                                        currentNode = node;

                                                        // if the Node is not present then project the same as above 
                                                        if (currentNode == null)
                                                        {
                                                            currentNode = xmlDoc.CreateElement(arrKey);

                                                            xmlAttr = xmlDoc.CreateAttribute("Name");
                                                            xmlAttr.Value = arrKeys[i].Trim();
                                                            currentNode.Attributes.Append(xmlAttr);
                                                            if (currentNode.Name == "Field")
                                                            {
                                                                currentNode.InnerXml = val;
                                                                rootNode.AppendChild(currentNode);
                                                                rootNode = currentNode;
                                                                found = true;
                                                            }
                                                        }
                                                        else if (currentNode != null)
                                                        {
                                                            if (currentNode.Attributes["Name"].Value != arrKeys[i])
                                                            {
                                                                rootNode = (XmlNode)currentNode.ParentNode;
                                                                currentNode = xmlDoc.CreateElement(arrKey);
                                                                xmlAttr = xmlDoc.CreateAttribute("Name");
                                                                xmlAttr.Value = arrKeys[i]; ;
                                                                currentNode.Attributes.Append(xmlAttr);
                                                                if (currentNode.Name == "Field")
                                                                {
                                                                    currentNode.InnerXml = val;
                                                                }
                                                                rootNode.AppendChild(currentNode);
                                                                rootNode = currentNode;


                                                            }
                                                            else if (currentNode.Attributes["Name"].Value == arrKeys[i])
                                                            {
                                                                // A matching Field is accepted only if its parent's
                                                                // Name equals the previous key part. Otherwise the
                                                                // loop breaks with found false, and a new Field is
                                                                // appended under the current node.
                                                                if (currentNode.Name == "Field")
                                                                {
                                                                    int temp1 = i;
                                                                    if (currentNode.ParentNode.Attributes["Name"].Value == arrKeys[temp1 - 1])
                                                                    {
                                                                        found = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        found = false;
                                                                        break;
                                                                    }
                                                                }
                                                                rootNode = currentNode;
                                                                found = true;
                                                            }
                                                        }
                                                    }
                                                }
                                                // No same-named child carried the wanted Name, so a
                                                // new element is appended beside them under
                                                // rootNode. For example, "Net,Wired,IP" and
                                                // "Net,Wireless,IP" share one Group Net that holds
                                                // two Group children.
                                                if (!found)
                                                {
                                                    currentNode = xmlDoc.CreateElement(arrKey);
                                                    xmlAttr = xmlDoc.CreateAttribute("Name");
                                                    xmlAttr.Value = arrKeys[i];
                                                    currentNode.Attributes.Append(xmlAttr);
                                                    // if the Node is named "Field as in Revision Config file 
                                                    // then appent the text value
                                                    if (currentNode.Name == "Field")
                                                    {
                                                        currentNode.InnerXml = val;
                                                    }
                                                    rootNode.AppendChild(currentNode);
                                                    rootNode = currentNode;
                                                }
                                            }

                                            // i advances only for non-empty segments, which keeps
                                            // it aligned with the key parts in arrKeys.
                                            i = i + 1;
                                        }
                                    }

                                    // reset the variables 
                                    testXpath = GetXPath(key);
                                    // The state is reset so the next key starts its path search
                                    // from the export container again.
                                    i = 0;
                                    Xpath = "";
                                    testXKeys = testXpath.Split('/');
                                    arrKeys = key.Split(',');
                                    currentNode = null;
                                    rootNode = exportRoot;
                                    found = false;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }


            //CREATING THE XMLFILE
            strXmlData = exportRoot.InnerXml.ToString();

            using (StringWriter stringWriter = new StringWriter())
            {
                using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
                {
                    xmlWriter.Formatting = Formatting.Indented;
                    try
                    {
                        xmlWriter.WriteStartDocument();

                        XmlDocument xmlDocument = new XmlDocument();

                        StringBuilder stringBuilder = new StringBuilder();
                        // The settings are placed in a fixed envelope whose Type, Family and Model
                        // attributes are empty. The string is then parsed again by LoadXml and
                        // saved through the indenting writer. Any exception in this block is
                        // swallowed.
                        stringBuilder.Append("<DeviceInfo Type=\"\" Family=\"\" Model=\"\" Version=\"1.0\">");
                        stringBuilder.Append("<Subsystem Version=\"1.0\" Name=\"Printer\">");
                        stringBuilder.Append(strXmlData);
                        stringBuilder.Append("</Subsystem>");
                        stringBuilder.Append("</DeviceInfo>");

                        xmlDocument.LoadXml(stringBuilder.ToString());

                        xmlDocument.Save(xmlWriter);
                        xmlWriter.WriteEndDocument();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // A StringWriter still returns its buffered text from ToString after
                        // Close, and the file write below relies on this.
                        stringWriter.Close();
                    }

                    //creating xml file based on the xml string
                    if (stringWriter != null && stringWriter.ToString() != "")
                    {
                        // The target folder is created on first use. The file is written only if
                        // the writer holds any text.
                        if (!Directory.Exists(_workingDirectory + "\\SpecificSettingFiles\\"))
                        {
                            Directory.CreateDirectory(_workingDirectory + "\\SpecificSettingFiles\\");
                        }

                        // Path.Combine returns fileName unchanged if it is a rooted path, so an
                        // absolute name would bypass the settings folder. An existing file at the
                        // target is overwritten.
                        string exportFile = Path.Combine(_workingDirectory + "\\SpecificSettingFiles\\", fileName);

                        // save the xmlfile 
                        using (StreamWriter objWriter = new StreamWriter(exportFile))
                        {
                            // A StringWriter reports UTF-16, so the XML declaration names utf-16.
                            // The replace changes it to utf-8 to match the UTF-8 encoding
                            // StreamWriter uses by default.
                            objWriter.Write(stringWriter.ToString().Replace("=\"utf-16\"", "=\"utf-8\""));
                            objWriter.Close();
                        }
                    }

                }
            }

        }

        // method to get the xpath based on the key
        private string GetXPath(string key)
        {
            string strXPath = string.Empty;
            try
            {
                string[] arrKeys = key.Split(',');
                for (int x = 0; x < arrKeys.Length - 1; x++)
                    strXPath += "Group/";
                strXPath += "Field";
            }
            catch
            {
            }

            return strXPath;
        }

        // method to get the filename for exporting settings
        public string Export()
        {
            return ExportFilename;
        }
    #endregion
        
    #region Set Factory Default Section

        /// <summary>
        /// The factory-default worker passes this value to the printer's SetFactoryDefault, so it
        /// must be set before SetFactoryDefault is called.
        /// </summary>
        public string FactoryDefaultSelectedOption
        {
            get	{	return _factoryDefaultSelectedOption;	}
            set	{	_factoryDefaultSelectedOption = value;	}
        }

        public event AsyncResultEventHandler FactoryDefaultWizardResultEvent;
        /// <summary>
        /// Calls each subscriber separately through BeginInvoke, so the handlers run asynchronously
        /// and one slow handler does not hold up the others. ScanResultReceived is the completion
        /// callback for each call.
        /// </summary>
        private void onFactoryDefaultWizardResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (FactoryDefaultWizardResultEvent != null)
                foreach (AsyncResultEventHandler handler in FactoryDefaultWizardResultEvent.GetInvocationList())
                    handler.BeginInvoke(sender, e, new AsyncCallback(this.ScanResultReceived), null);
        }

        /// <summary>
        /// Starts the factory-default restore on a new named thread and returns at once. The
        /// outcome arrives through FactoryDefaultWizardResultEvent. If another operation is still
        /// running, _workerThread is non-null and MultipleThreadDeviceException is thrown; the
        /// worker clears the field when it finishes.
        /// </summary>
        public void SetFactoryDefault()
        {
            // The result handler is stored after the thread check, so the worker reports through
            // the factory-default event.

            if (_workerThread == null)
            {
                _currentAsyncResultHandler =
                new AsyncResultEventHandler(this.onFactoryDefaultWizardResultEvent);
                _workerThread = new Thread(new ThreadStart(this.RunAsync_SetFactoryDefault));
                _workerThread.Name = "HCD SetFactoryDefault Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs the restore on the calling thread and reports to the supplied handler instead of
        /// the event. Its finally block still sets _workerThread to null.
        /// </summary>
        internal void RunAsync_SetFactoryDefault(AsyncResultEventHandler resultHandler)
        {
            _currentAsyncResultHandler = resultHandler;
            RunAsync_SetFactoryDefault();
        }

        /// <summary>
        /// Runs the restore in order: open the port, check the connection, send the reset, close
        /// the port, and adjust the stored serial settings. It then waits a fixed reboot time,
        /// reopens the port and polls the printer up to six times, and calls Refresh once the
        /// printer answers. A true/false result with any exception is posted to
        /// _currentAsyncResultHandler.
        /// </summary>
        private void RunAsync_SetFactoryDefault()
        {
            bool result = true;
            Exception exception = null;

            ArrayList dataArray = new ArrayList();

            int i = 0;
            bool IsConnectedAfterReset = true;

            TimerDrivenTask timerTask = new TimerDrivenTask("Restoring factory defaults...", 120, new Task.AbortDelegate(Abort));
            OnAddTask(this, new ProgressProviderEventArgs(timerTask));

            try
            {
                timerTask.Started = true;
                bool isPortOpen = false;
                try
                {
                    //------ Do stuff here -------------//
                    isPortOpen = GetPrinterObj().Command.IsPortOpen();
                    if (!isPortOpen) GetPrinterObj().Command.PortOpen();
                    // Check to see if the printer is on and can be communicated with.
                    if (!GetPrinterObj().CanConnect())
                    {
                        GetPrinterObj().EndConnection();
                        throw new ConnectionException();
                    }

                    // Send command to the printer via method
                    GetPrinterObj().SetFactoryDefault(FactoryDefaultSelectedOption);

                    // close device connection
                    isPortOpen = GetPrinterObj().Command.IsPortOpen();
                    if (isPortOpen) GetPrinterObj().Command.PortClose();

                    // If serial, reload default settings into the request. This will ensure the serial settings
                    // we set afterward actually will change the port properties.
                    if (ConnectionInfo.CommType == CommType.Serial)
                    {
                        // Fetch updated defaults from new config.
                        SerialInfo defaultSerial = ExtractDefaultSerialInfo(DeviceConfig, 1, ((SerialInfo)ConnectionInfo).CommPort.ToString());
                        SerialInfo currSerial = (SerialInfo)_repositorty.ConnectionInfo;

                        // Only change if different.
                        if( (currSerial.BaudRate != defaultSerial.BaudRate) ||
                            (currSerial.DataBits != defaultSerial.DataBits) ||
                            (currSerial.Parity != defaultSerial.Parity) ||
                            (currSerial.FlowControl != defaultSerial.FlowControl) ||
                            (currSerial.StopBits != defaultSerial.StopBits) )
                            _repositorty.ConnectionInfo = defaultSerial;
                    }

                    timerTask.Completed = true;

                    //------ Verify its back on -------------//
                    TimerDrivenTask resetTask = new TimerDrivenTask("Printer is rebooting", 130, new Task.AbortDelegate(Abort));
                    OnAddTask(this, new ProgressProviderEventArgs(resetTask));

                    try
                    {
                        resetTask.Started = true;
                        System.Diagnostics.Trace.WriteLine(string.Format("Quabedor.HCD.Core.Device.HcdDevice.RunAsync_SetFactoryDefault- resetTask.Started = {0}", DateTime.Now));

                        // The fixed reboot wait is 60 s for platform "3" and 90 s for platform
                        // "5". On other platforms it is 165 s over USB and 150 s otherwise. The
                        // else before the USB check binds to that if, so the USB/other split
                        // applies only to platforms other than "3" and "5".
                        if (HardwarePlatform != "3")
                        {
                            if (HardwarePlatform == "5")
                                Thread.Sleep(90000);
                            else

                            if (ConnectionInfo.CommType == CommType.USB)
                                Thread.Sleep(165000);
                            else
                                Thread.Sleep(150000);
                        }
                        else
                        {
                            Thread.Sleep(60000);
                        }
                        System.Diagnostics.Trace.WriteLine(string.Format("Quabedor.HCD.Core.Device.HcdDevice.RunAsync_SetFactoryDefault- resetTask.Started 2= {0}", DateTime.Now));
                        @isPortOpen = GetPrinterObj().Command.IsPortOpen();
                        // The extra second after reopening the port gives it time before the first
                        // connection attempt.
                        if (!@isPortOpen) { GetPrinterObj().Command.PortOpen(); Thread.Sleep(1000); }

                        bool connected = false;
                        // Makes at most six attempts. A false from CanConnect2 moves straight to
                        // the next attempt, while DeviceNotResponsdingException waits 10 s first.
                        // Any other exception leaves the try block and is swallowed by the catch
                        // below, which skips the IsConnectedAfterReset update.
                        for (i = 0; i < 6; i++)
                        {
                            try
                            {
                                if (GetPrinterObj().CanConnect2(0))
                                {
                                    resetTask.Completed = true;
                                    connected = true;

                                    // Only if connected then continue with the Device DeviceQuery
                                    Refresh();
                                    break;
                                }
                            }
                            catch (DeviceNotResponsdingException)
                            {
                                Thread.Sleep(10000);
                            }
                        }
                        if (!connected)
                        {
                            IsConnectedAfterReset = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The reboot progress task is removed whether or not the printer came
                        // back.
                        OnKillTask(this, new ProgressProviderEventArgs(resetTask));
                    }

                    //------ Done doing stuff here ----------//
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // @isPortOpen is the same variable as isPortOpen; the @ prefix only marks a
                    // verbatim identifier. The 2 s pause before PortClose works around the driver
                    // issue noted below.
                    @isPortOpen = GetPrinterObj().Command.IsPortOpen();
                    if (isPortOpen)
                    {
                        //	PortClose triggers a com error listener in the driver
                        // if timing is very close - this sleep has worked around it.
                        Thread.Sleep(2000);
                        GetPrinterObj().Command.PortClose();
                    }

                }

                // Wait until the task reports completion
                while (timerTask.PercentageCompleted < 100)
                {
                    Thread.Sleep(100);
                }

                // We're good...
                result = true;
            }
            catch (Exception e)
            {
                result = false;
                exception = e;
            }
            finally
            {
                // If the printer did not answer after the reset, the result is forced to false
                // with "Connection was lost.", even when no exception occurred.
                if (!IsConnectedAfterReset)
                {
                    result = false;
                    exception = new Exception("Connection was lost.");
                }

                // _workerThread is cleared before the result is posted, so a result handler can
                // start the next operation.
                _workerThread = null;
                OnKillTask(this, new ProgressProviderEventArgs(timerTask));

                if (_currentAsyncResultHandler != null)
                {
                    // The result is posted asynchronously, and the handler is then cleared so a
                    // later run cannot reuse it.
                    _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(result, exception), new AsyncCallback(this.ScanResultReceived), null);
                    _currentAsyncResultHandler = null;
                }
            }
        }
    #endregion

    #region Print Selected TestLabels
        /// <summary>
        /// Prints the selected test labels synchronously on the calling thread, without the
        /// _workerThread busy check. If CanConnect returns false, nothing is printed and no error
        /// is raised. A non-responding printer shows an error box instead of throwing. The
        /// connection is always ended and the port closed afterwards.
        /// </summary>
        public void PrintTestLabels(string labelquery)
        {
            bool isPortOpen = false;
            try
            {
                isPortOpen = GetPrinterObj().Command.IsPortOpen();
                if (!isPortOpen) GetPrinterObj().Command.PortOpen();

                // Check to see if the printer is on and can be communicated with.
                if (GetPrinterObj().CanConnect())
                {
                    GetPrinterObj().PrintSelectedTestLabels(labelquery);
                }
            }
            catch (DeviceNotResponsdingException)
            {
                CustomMessageBox1.ShowBox(AppCfg.Globals.GetString("CommandExceptions_DeviceIsNotResponding"), AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                GetPrinterObj().EndConnection();

                isPortOpen = GetPrinterObj().Command.IsPortOpen();
                if (isPortOpen) GetPrinterObj().Command.PortClose();
            }
        }
    #endregion

    #region PQWizard Section
        public event AsyncResultEventHandler PrintQualityWizardResultEvent;
        private void onPrintQualityWizardResultEvent(object sender, AsyncResultEventArgs e)
        {
            if (PrintQualityWizardResultEvent != null)
                foreach (AsyncResultEventHandler handler in PrintQualityWizardResultEvent.GetInvocationList())
                    handler.BeginInvoke(sender, e, new AsyncCallback(this.ScanResultReceived), null);
        }

        /// <summary>
        /// The worker acts on PQWizardCommandOption, not on this argument, so that property must be
        /// set first. Unlike SetFactoryDefault, the result handler is replaced before the busy
        /// check, so it is overwritten even when this call throws.
        /// </summary>
        public void PrintSelectedTestLabel(int option)
        {
            _currentAsyncResultHandler =
                new AsyncResultEventHandler(this.onPrintQualityWizardResultEvent);

            if (_workerThread == null)
            {
                _workerThread = new Thread(new ThreadStart(this.RunAsync_PrintQualityWizard));
                _workerThread.Name = "HCD PrintQualityWizard Thread";
                _workerThread.Start();
            }
            else
            {
                throw new MultipleThreadDeviceException();
            }
        }

        /// <summary>
        /// Runs the wizard step on the calling thread and reports to the supplied handler instead
        /// of the event.
        /// </summary>
        internal void RunAsync_PrintQualityWizard(AsyncResultEventHandler resultHandler)
        {
            try
            {
                _currentAsyncResultHandler = resultHandler;
                RunAsync_PrintQualityWizard();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Handles one print-quality wizard step chosen by PQWizardCommandOption. Stop and cancel
        /// are sent directly, without a progress task or a posted result. Any other option runs
        /// under a "Printing label" task: PQW_START checks the connection and starts the wizard,
        /// and other options go through PrintSelectedTestLabel2. The result is then posted to the
        /// handler.
        /// </summary>
        private void RunAsync_PrintQualityWizard()
        {
            bool result = true;
            Exception exception = null;
            ArrayList dataArray = new ArrayList();

            bool isPortOpen = false;

            try
            {
                // This branch posts no result, so _currentAsyncResultHandler stays set. Its
                // exceptions propagate out of the worker method.
                if (PQWizardCommandOption == (int)Quabedor.HCD.Core.Device.Commands.Command.CMDEnum.CHOOSE_PRINTER_LABEL_STOP_WIZARD
                    || PQWizardCommandOption == (int)Quabedor.HCD.Core.Device.Commands.Command.CMDEnum.PQW_CANCEL)
                {
                    PrintSelectedTestLabel2(PQWizardCommandOption);
                    GetPrinterObj().EndConnection();
                    // this is needed for USB connection:
                    Thread.Sleep(1000);
                    isPortOpen = GetPrinterObj().Command.IsPortOpen(); if (isPortOpen) GetPrinterObj().Command.PortClose();
                }
                else
                {
                    TimerDrivenTask timerTask = new TimerDrivenTask("Printing label", 45, new Task.AbortDelegate(Abort));
                    OnAddTask(this, new ProgressProviderEventArgs(timerTask));
                    try
                    {
                        timerTask.Started = true;
                        try
                        {
                            //------ Do stuff here -------------//
                            isPortOpen = GetPrinterObj().Command.IsPortOpen();
                            if (!isPortOpen)
                                GetPrinterObj().Command.PortOpen();

                            // Check to see if the printer is on and can be communicated with.
                            if (PQWizardCommandOption == (int)Quabedor.HCD.Core.Device.Commands.Command.CMDEnum.PQW_START && !GetPrinterObj().CanConnect())
                            {
                                GetPrinterObj().EndConnection();
                                throw new ConnectionException();
                            }

                            //Check to see if the wizard was issued correctly
                            if (PQWizardCommandOption == (int)Quabedor.HCD.Core.Device.Commands.Command.CMDEnum.PQW_START)
                            {
                                // The printer's reply to the start request is stored in
                                // PQWizardPrinterOptions. A null or empty reply marks the task
                                // completed at once.
                                PQWizardPrinterOptions = GetPrinterObj().PQWizardStart();

                                // There is something wrong with wizard - stopping here...
                                if (PQWizardPrinterOptions == null || PQWizardPrinterOptions == "")
                                    timerTask.Completed = true;
                            }
                            else
                            {
                                PrintSelectedTestLabel2(PQWizardCommandOption);
                            }
                            //------ Done doing stuff here ----------//
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            // On USB the port is left open between wizard steps. Only the
                            // stop/cancel branch closes it, after a one-second pause.
                            if (ConnectionInfo.CommType != CommType.USB)
                            {
                                isPortOpen = GetPrinterObj().Command.IsPortOpen();
                                if (isPortOpen)
                                {
                                    Thread.Sleep(2000);
                                    GetPrinterObj().Command.PortClose();
                                }
                            }
                        }
                        timerTask.Completed = true;

                        // Wait until the task reports completion
                        while (timerTask.PercentageCompleted < 100)
                        {
                            Thread.Sleep(100);
                        }
                    }
                    catch (Exception ex)
                    {
                        result = false;
                        exception = ex;
                    }
                    finally
                    {
                        OnKillTask(this, new ProgressProviderEventArgs(timerTask));

                        if (_currentAsyncResultHandler != null)
                        {
                            _currentAsyncResultHandler.BeginInvoke(this, new AsyncResultEventArgs(result, exception), new AsyncCallback(this.ScanResultReceived), null);
                            _currentAsyncResultHandler = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // _workerThread is cleared on every exit path, so a new wizard step or reset can
                // start afterwards.
                if (_workerThread != null)
                {
                    _workerThread = null;
                }
            }
        }


        /// <summary>
        /// The argument is replaced by PQWizardCommandOption at the start, so the property decides
        /// which command is sent. The port is opened if needed and left open for the caller.
        /// PQW_START, zero, negative or unlisted options send nothing; the start itself goes
        /// through PQWizardStart in the worker. Each command's reply is stored in
        /// PQWizardPrinterOptions.
        /// </summary>
        public void PrintSelectedTestLabel2(int option)
        {
            option = PQWizardCommandOption;
            bool isPortOpen = false;
            isPortOpen = GetPrinterObj().Command.IsPortOpen();
            if (!isPortOpen) GetPrinterObj().Command.PortOpen();

            if (option > 0) //fail if it's less than or equal to zero
            {
                if (option == (int)Quabedor.HCD.Core.Device.Commands.Command.CMDEnum.PQW_START)
                {
                    return;
                }
                else if (option == (int)Quabedor.HCD.Core.Device.Commands.Command.CMDEnum.CHOOSE_PRINTER_LABEL_CONTINUE)
                {
                    // Platform 3 - setting print label for image
                    PQWizardPrinterOptions = GetPrinterObj().PQWizardChooseLabelAndContinue(PQWizardUserSelectedLabelOption);
                }
                else if (option == (int)Quabedor.HCD.Core.Device.Commands.Command.CMDEnum.CHOOSE_PRINTER_LABEL_STOP_WIZARD)
                {
                    // Platform 3 - setting print label for image and call PQWizard stop
                    PQWizardPrinterOptions = GetPrinterObj().PQWizardChooseLabelAndStopWizard(PQWizardUserSelectedLabelOption);
                }
                else if (option == (int)Quabedor.HCD.Core.Device.Commands.Command.CMDEnum.PQW_CANCEL)
                {
                    // Platform 3 - calling PQWizard stop only
                    PQWizardPrinterOptions = GetPrinterObj().PQWizardCancelWizard();
                }
            }
        }
    #endregion

        #region INetworkWizard
        /// <summary>
        /// Wireless IPv4 counts as present when DeviceConfig defines either its assignment-method
        /// parameter or its address parameter.
        /// </summary>
        public bool HasWireless
        {
            get { 

                if (DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv4)] == null &&
                  DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.IPAddressWirelessIPv4)] == null)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Bluetooth counts as present when either the security parameter or the device-name
        /// parameter exists.
        /// </summary>
        public bool HasBluetooth {
            get {


                if (DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.BluetoothSecurity)] == null &&
                  DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.DeviceName)] == null)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Ethernet IPv4 counts as present when either its assignment-method parameter or its
        /// address parameter exists.
        /// </summary>
        public bool HasEthernet
        {
            get
            {
                
                if (DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv4)] == null &&
                  DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.IPAddressEthernetIPv4)] == null)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Ethernet IPv6 counts as present when either its assignment-method parameter or its
        /// address parameter exists.
        /// </summary>
        public bool HasEthernetIPv6
        {
            get
            {

                if (DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodEthernetIPv6)] == null &&
                  DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.IPAddressEthernetIPv6)] == null)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Wireless IPv6 counts as present when either its assignment-method parameter or its
        /// address parameter exists.
        /// </summary>
        public bool HasWirelessIPv6
        {
            get
            {

                if (DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.IPAssignmentMethodWirelessIPv6)] == null &&
                  DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.IPAddressWirelessIPv6)] == null)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// False only when the baud-rate, data-bits and stop-bits parameters for port 1 are all
        /// missing; any one of them makes it true.
        /// </summary>
        public bool HasSerial
        {
            get
            {
                return DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.BaudRate1)] == null &&
                  DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.DataBits1)] == null &&
                  DeviceConfig.Parameters[DeviceConfig.Parameters.keyValueOf(ParamType.StopBits1)] == null ? false : true;
            }
        }
        #endregion

        #region IDialog

        /// <summary>
        /// Returns the SupportsVerifier system-info value, or an empty string when no system info
        /// has been loaded.
        /// </summary>
        public string SupportVerifier
        {
            get
            {
                if (_repositorty.SysInfo != null)
                {
                    // get the setting availability 
                    return _repositorty.SysInfo[SystemInfoType.SupportsVerifier];
                }
                return "";
            }
        
        }

        //Used when trying to determine if the pq wizard module is sequenced
        public bool SupportPQWizard
        {
                // Returns false only when the hardware-platform string equals exactly "Platform
                // version 3"; any other value gives true. This reads _deviceConfig.SI, while the
                // factory-default wait compares the HardwarePlatform property with "3".
                get 
                {  
                    string hardwarePlatform = _deviceConfig.SI[SystemInfoType.HardwarePlatform];
                
                    if(hardwarePlatform == "Platform version 3")
                        return false;
                    else 
                        return true;
                }
        }
        #endregion
    }

    /// <summary>
    /// Concrete device whose icon name is the device model. It creates its configuration sets over
    /// PrinterSettings and loads device resources from the assembly that contains this class.
    /// </summary>
    public class MyDevice : HcdDevice
    {
        /// <summary>
        /// Set once in each constructor from deviceInfo.Model and returned unchanged by IconName.
        /// </summary>
        string _iconName = string.Empty;

        public MyDevice(string workingDirectory, IDeviceInfo deviceInfo) : base(workingDirectory, deviceInfo)
        {
            
            _iconName = deviceInfo.Model;
        }

        public MyDevice(string workingDirectory, IDeviceInfo deviceInfo, IConnectionInfo connectionInfo)
            : base(workingDirectory, deviceInfo, connectionInfo)
        {
            
            _iconName = deviceInfo.Model;
        }

        public override string IconName
        {
            get { return _iconName; }
        }


        /// <summary>
        /// Each configuration set is created under the given key with its own new PrinterSettings
        /// instance.
        /// </summary>
        protected override Configset CreateConfigSet(string key)
        {
           PrinterSettings setHashtable = new PrinterSettings();      
           return new Configset(key, setHashtable);
        }

        protected override Assembly GetDeviceAssembly()
        {
            // GetExecutingAssembly returns the assembly that holds this code, which is the one
            // MyDevice is compiled into.
            return Assembly.GetExecutingAssembly();
        }
    }
}
