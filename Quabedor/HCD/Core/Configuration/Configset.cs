/*
 * Groups a device's printer settings, resources and system information under a key, and turns
 * their separate change events into one Change event of its own. Changes to the parameters or
 * resources are forwarded at once, except between BeginBatchUpdate and EndBatchUpdate, where they
 * are only recorded and then reported as a single event with empty arguments. CopyData,
 * CopyDeviceData and LoadXml all run inside such a batch. GetXML joins the Parameters, Fonts,
 * Images and, for some command languages, Alias sections produced by the settings and resource
 * collections into one Config document.
 */
using System;
using System.IO;
using System.Xml;
using Quabedor.Shared.AppCfg;
using Quabedor.HCD.Core.Configuration.Parameter;
using Quabedor.HCD.Core.Configuration.Resource;

namespace Quabedor.HCD.Core.Configuration
{
    public class Configset : IDisposable
    {
        // The declarations
        private ResourceCol _resources;
        private PrinterSettings _parameters;
        private string _xmlSchema;
        private string _key;
        /// <summary>
        /// True between BeginBatchUpdate and EndBatchUpdate; while it is set, the change receivers
        /// record into _changedByBatchUpdate instead of raising Change.
        /// </summary>
        private bool _batchUpdate;
        private bool _changedByBatchUpdate;
        // Test Label base on Printer HW platform.
        private string _testLabelList;

        public event ChangeEventHandler Change;
        /// <summary>
        /// Filled by CopyData from another Configset, read by GetXML for the command language, and
        /// written out by GetSystemInfo.
        /// </summary>
        public SystemInfo SI = new SystemInfo();

        public Configset(string key, PrinterSettings parameters)
        {
            _key = key;
            _parameters = parameters;
            _resources = new ResourceCol();
            // Init subscribes to both collections and then clears their changed flags, so a new
            // Configset reports Changed as false.
            Init();
        }

        public void Dispose()
        {
            // A new delegate for the same instance method compares equal, so this removes the
            // handlers that Init added.
            _parameters.Change -= new ChangeEventHandler(_parameters_Change);
            _resources.Change -= new ChangeEventHandler(_resources_Change);
        }

        public void BeginBatchUpdate()
        {
            _batchUpdate = true;
            // Cleared so that only changes made during this batch decide whether EndBatchUpdate
            // raises Change.
            _changedByBatchUpdate = false;
        }

        public void EndBatchUpdate()
        {
            // Calls do not nest: the first EndBatchUpdate ends the batch, and one called without
            // BeginBatchUpdate raises nothing because the flag is already false.
            bool changedByBatchUpdate = _batchUpdate;
            _batchUpdate = false;
            if (changedByBatchUpdate && this._changedByBatchUpdate)
                OnChange(this, new ChangeEventArgs());
        }

        public bool Changed
        {
            get { return (Parameters.Changed || Resources.Changed); }
        }

        public void ResetChangedStatus()
        {
            Resources.ResetChangedStatus();
            Parameters.ResetChangedStatus();
        }

        private void Init()
        {
            ManageParameters();

            _parameters.Change += new ChangeEventHandler(_parameters_Change);
            _resources.Change += new ChangeEventHandler(_resources_Change);

            ResetChangedStatus();
        }

        protected void OnChange(object sender, ChangeEventArgs e)
        {
            // The incoming sender is not passed on; listeners always receive this Configset as
            // sender, together with the original event arguments.
            if (Change != null)
                Change(this, e);
        }

        public string Key
        {
            get { return _key; }
        }

        public PrinterSettings Parameters
        {
            get { return _parameters; }
            set
            {
                // The handler moves with the object, so the replaced settings no longer reach this
                // Configset; null is allowed and leaves no subscription.
                if (_parameters != null)
                    _parameters.Change -= new ChangeEventHandler(_parameters_Change);
                _parameters = value;
                if (_parameters != null)
                    _parameters.Change += new ChangeEventHandler(_parameters_Change);
            }
        }

        public ResourceCol Resources
        {
            get { return _resources; }
        }

        public string XmlSchema
        {
            get { return _xmlSchema; }
            set { _xmlSchema = value; }
        }

        // This property sets and returns the Test Label Pattern String based on Printer HW or PrintMode.
        public string TestLabelString
        {
            get { return this._testLabelList; }
            set { this._testLabelList = value; }
        }

        public bool CompareEquals(object obj)
        {
            bool returnValue = true;

            // An object of another type gives false; obj must not be null.
            if (obj.GetType() == this.GetType())
            {
                Configset tempConfigset = (Configset)obj;
                // When the other Configset has the key device, excludeOption is passed to the
                // parameter comparison; resources are compared only after the parameters match.
                bool excludeOption = (tempConfigset.Key == "device") ? true : false;
                if (this.Parameters.CompareEquals(tempConfigset.Parameters, excludeOption))
                {
                    if (!this.Resources.CompareEquals(tempConfigset.Resources))
                        returnValue = false;
                }
                else
                    returnValue = false;
            }
            else
                returnValue = false;
            return (returnValue);
        }

        public void CopyData(Configset source)
        {
            // If excludeProtectedData flag is not passed, then it is assumed true.
            CopyData(source, true);
        }

        public void CopyData(Configset source, bool excludeProtectedData)
        {
            BeginBatchUpdate();

            try
            {
            // Inside the batch, however many values these copies change, listeners get one Change
            // event, and the finally block ends the batch even if a copy throws.
            Resources.CopyData(source.Resources);
            Parameters.CopyData(source.Parameters, excludeProtectedData);
            SI.CopyData(source.SI);
            this._testLabelList = source._testLabelList;
            XmlSchema = source.XmlSchema;
            }
            finally
            {
                EndBatchUpdate();
            }
        }

        public void CopyDeviceData(PrinterSettings source)
        {
            BeginBatchUpdate();
            // Wrapped in a batch so that the device copy raises at most one Change event.
            Parameters.CopyDeviceData(source);
            EndBatchUpdate();
        }

        /// <summary>
        /// This method returns the Configset XML Schema for the printer.
        /// </summary>
        /// <returns>Printer Configset XML Schema.</returns>
        public string GetXMLSchema()
        {
            return this.XmlSchema;
        }

        public string GetXML(ref PrinterSettings deviceValue)
        {
            StringWriter writer = new StringWriter();
            XmlTextWriter XmlWriter = new XmlTextWriter(writer);
            XmlWriter.Formatting = Formatting.Indented;

            try
            {
                XmlWriter.WriteStartDocument();
                XmlWriter.WriteStartElement("Config");

                XmlDocument plainXml = new XmlDocument();
                plainXml.PreserveWhitespace = true;
                // Each section comes from its own complete XML text; SelectSingleNode with a //
                // path takes the first matching element anywhere in it, and a text without that
                // element adds nothing to the output.
                plainXml.LoadXml(Parameters.WritePrinterSettingsToPC(ref deviceValue));
                XmlNode reducedXml = plainXml.SelectSingleNode("//Parameters");
                if (reducedXml != null)
                    reducedXml.WriteTo(XmlWriter);

                plainXml.LoadXml(Resources.WriteFontsToPC(this));
                reducedXml = plainXml.SelectSingleNode("//Fonts");
                if (reducedXml != null)
                    reducedXml.WriteTo(XmlWriter);

                string hardware = SI[SystemInfoType.HardwarePlatform];
                if (hardware != null && hardware.Length >= 2)
                    hardware = hardware.Substring(hardware.Length - 2, 2).Trim();

                plainXml.LoadXml(Resources.WriteImagesToPC(this));
                reducedXml = plainXml.SelectSingleNode("//Images");
                if (reducedXml != null)
                    reducedXml.WriteTo(XmlWriter);

                string cmdLang = SI[SystemInfoType.CommandLanguage];
                // Alias data is written only for these exact command language strings, and the
                // comparison is case-sensitive.
                if (cmdLang == "IPL" || cmdLang == "DaldeBex" || cmdLang == "ESCP" || cmdLang == "XSim" || cmdLang == "CSim")
                {
                    plainXml.LoadXml(Resources.WriteAliasToPC(this));
                    reducedXml = plainXml.SelectSingleNode("//Alias");
                    if (reducedXml != null)
                        reducedXml.WriteTo(XmlWriter);
                }
                XmlWriter.WriteEndElement();
                XmlWriter.WriteEndDocument();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // StringWriter keeps its text after Close, so reading it below still works.
                writer.Close();
            }

            // The declaration reads utf-16 because StringWriter reports UTF-16 encoding; the text
            // is rewritten to say utf-8, and this replacement also changes any other attribute
            // value equal to utf-16 in the document.
            return writer.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
        }

        public string GetSystemInfo()
        {
            return SI.Write();
        }

        public void LoadXml(string xml, string xmlSchema, ref PrinterSettings deviceValue)
        {
            BeginBatchUpdate();

            try
            {
            // The schema is read before the values are loaded, and both run in one batch so
            // listeners get a single Change.
            Parameters.ReadConfigSchema(xmlSchema);
            Parameters.LoadXml(xml, ref deviceValue);
            }
            finally
            {
                EndBatchUpdate();
            }
        }

        public void ManageParameters()
        {
            // This area is reserved for future use. Currently this method to do nothing.            
        }

        // Option change event reciever
        private void _options_Change(object sender, ChangeEventArgs e)
        {
            // Runs ManageParameters before forwarding or recording the change, otherwise in the
            // same way as the other receivers.
            ManageParameters();
            if (!_batchUpdate)
                OnChange(sender, e);
            else
                _changedByBatchUpdate = true;
        }

        // Parameter change event reciever
        private void _parameters_Change(object sender, ChangeEventArgs e)
        {
            // If we are NOT doing a batch update, send the notification, otherwise, record that the
            // change happened so it can be transmitted at the end of the batch update
            if (!_batchUpdate)
                OnChange(sender, e);
            else
                _changedByBatchUpdate = true;
        }

        // Resource change event reciever
        private void _resources_Change(object sender, ChangeEventArgs e)
        {
            // If we are NOT doing a batch update, send the notification, otherwise, record that the
            // change happened so it can be transmitted at the end of the batch update
            if (!_batchUpdate)
                OnChange(sender, e);
            else
                _changedByBatchUpdate = true;
        }
    }
}
