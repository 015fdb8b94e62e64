/*
 * Builds a serial-port settings dialog with five tabs of the same layout. Each tab holds five
 * drop-downs plus a flow-control group of four more, and each drop-down is tied to one parameter
 * of the device's user configuration. The device constructor asks GetCOMPortsListToDisplay which
 * ports have at least one parameter in that configuration, then rebuilds the tab strip with only
 * those pages, in port order. The Load handler, wired in InitializeComponent, replaces tab, group
 * and label captions with localized strings and parameter display names.
 * RelateControlAndParameters fills the inherited _relations collection with drop-down and
 * parameter pairs, and only the first port's data-bits box has a change handler of its own.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.HCD.Core.Device;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;

namespace Quabedor.HCD.Core.UserInterface
{
    /// <summary>
    /// Summary description for SerialcommSubsystemDlg.
    /// </summary>
    public class SerialcommSubsystemDlg : SubsystemDlgBase
    {
        /// <summary>
        /// Controls ending in 1 belong to the first port's tab, and the same set with suffixes 2 to
        /// 5 follows for the other tabs; that numeric suffix is what the Load handler and
        /// RelateControlAndParameters use to match each control to the parameter with the same
        /// number.
        /// </summary>
        private ComboBox cmbNewLineCharacter1;
        private ComboBox cmbStopBits1;
        private ComboBox cmbParity1;
        private ComboBox cmbDataBits1;
        private ComboBox cmbBaudRate1;
        /// <summary>
        /// Flow-control group of the first tab. The later groups are numbered one lower than their
        /// port, so groupBox1 sits on the second tab and groupBox4 on the fifth.
        /// </summary>
        private GroupBox groupBoxFlowControl;
        private ComboBox cmbHardware1;
        private ComboBox cmbENQACK1;
        private ComboBox cmbXONXOFFFrom1;
        private ComboBox cmbXONXOFFTo1;
        private Label lblHardware1;
        private Label lblENQACK1;
        private Label lblXONOFFFrom1;
        private Label lblXONOFFTo1;
        private Label lblNewLineCharacter1;
        private Label lblStopBits1;
        private Label lblParity1;
        private Label lblDataBits1;
        /// <summary>
        /// Only pages three to five are declared here. tabPage1, tabPage2 and tabControl1 come from
        /// SubsystemDlgBase, and InitializeComponent fills those inherited pages with the first two
        /// ports' controls.
        /// </summary>
        private TabPage tabPage3;
        private ComboBox cmbNewLineCharacter3;
        private ComboBox cmbStopBits3;
        private ComboBox cmbParity3;
        private ComboBox cmbDataBits3;
        private ComboBox cmbBaudRate3;
        private GroupBox groupBox2;
        private ComboBox cmbHardware3;
        private ComboBox cmbENQACK3;
        private ComboBox cmbXONXOFFFrom3;
        private ComboBox cmbXONXOFFTo3;
        private Label lblHardware3;
        private Label lblENQACK3;
        private Label lblXONOFFFrom3;
        private Label lblXONXOFFTo3;
        private Label lblNewLineCharacter3;
        private Label lblStopBits3;
        private Label lblParity3;
        private Label lblDataBits3;
        private Label lblBaudRate3;
        private TabPage tabPage4;
        private ComboBox cmbNewLineCharacter4;
        private ComboBox cmbStopBits4;
        private ComboBox cmbParity4;
        private ComboBox cmbDataBits4;
        private ComboBox cmbBaudRate4;
        private GroupBox groupBox3;
        private ComboBox cmbHardware4;
        private ComboBox cmbENQACK4;
        private ComboBox cmbXONXOFFFrom4;
        private ComboBox cmbXONXOFFTo4;
        private Label lblHardware4;
        private Label lblENQACK4;
        private Label lblXONXOFFFrom4;
        private Label lblXONOFFTo4;
        private Label lblNewLineCharacter4;
        private Label lblStopBits4;
        private Label lblParity4;
        private Label lblDataBits4;
        /// <summary>
        /// Baud-rate label of the fourth tab; both InitializeComponent and the Load handler refer
        /// to it by this exact name.
        /// </summary>
        private Label llBaudRate4;
        private TabPage tabPage5;
        private ComboBox cmbNewLineCharacter5;
        private ComboBox cmbStopBits5;
        private ComboBox cmbParity5;
        private ComboBox cmbDataBits5;
        private ComboBox cmbBaudRate5;
        private GroupBox groupBox4;
        private ComboBox cmbHardware5;
        private ComboBox cmbENQACK5;
        private ComboBox cmbXONXOFFFrom5;
        /// <summary>
        /// XonXoffTo drop-down of the fifth port; RelateControlAndParameters pairs it with
        /// ParamType.XonXoffTo5 under this spelling.
        /// </summary>
        private ComboBox cmbXOXOFFTo5;
        private Label lblHardware5;
        private Label lblENQACK5;
        private Label lblXONXOFFFrom5;
        private Label lblXONXOFFTo5;
        private Label lblNewLineCharacter5;
        private Label lblStopBits5;
        private Label lblParity5;
        private Label lblDataBits5;
        private Label lblBaudRate5;
        /// <summary>
        /// The second port's controls are declared after the fifth port's, but InitializeComponent
        /// places them on the inherited tabPage2.
        /// </summary>
        private ComboBox cmbNewLineCharacter2;
        private ComboBox cmbStopBits2;
        private ComboBox cmbParity2;
        private ComboBox cmbDataBits2;
        private ComboBox cmbBaudRate2;
        private GroupBox groupBox1;
        private ComboBox cmbHardware2;
        private ComboBox cmbENQACK2;
        /// <summary>
        /// XonXoffFrom drop-down of the second port, spelled differently from the From boxes of the
        /// other ports.
        /// </summary>
        private ComboBox cmbXONOFFFrom2;
        private ComboBox cmbXONXOFFTo2;
        private Label lblHardware2;
        private Label lblENQACK2;
        private Label lblXONOFFFrom2;
        private Label lblXONXOFFTo2;
        private Label lblNewLineCharacter2;
        private Label lblStopBits2;
        private Label lblParity2;
        private Label lblDataBits2;
        private Label lblBaudRate2;
        /// <summary>
        /// Declared last, yet this is the first port's baud-rate label on tabPage1.
        /// </summary>
        private Label lblBaudRate1;

        /// <summary>
        /// Leaves all five port pages in the tab control as InitializeComponent arranged them,
        /// because the port filtering depends on a device and runs only in the other constructor.
        /// </summary>
        public SerialcommSubsystemDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls first, then keeps only the tabs for ports that the device's
        /// configuration defines.
        /// </summary>
        public SerialcommSubsystemDlg(IDevice device, string title)
            : base(device, title)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // InitializeComponent moves tabPage1 through tabPage5 to the front of the tab control
            // in that order, so removing index 0 five times takes out those five port pages and
            // leaves any other page the base control holds; the loop below adds back only the
            // wanted ones.
            tabControl1.TabPages.RemoveAt(0);
            tabControl1.TabPages.RemoveAt(0);
            tabControl1.TabPages.RemoveAt(0);
            tabControl1.TabPages.RemoveAt(0);
            tabControl1.TabPages.RemoveAt(0);
            // The returned array has five slots, one per possible port, and slots for ports
            // without parameters stay null.
            string[] ports = GetCOMPortsListToDisplay();
            if (ports != null)
            {
                // Pages are appended in array order, which is ascending port order. For example,
                // if ports 1, 3 and 5 have parameters, the array is
                // ["COM1","COM3","COM5",null,null] and three tabs are added.
                foreach (string port in ports)
                {
                    // Null slots are passed over here, including a null first slot when COM1 has
                    // no parameters but a later port does.
                    if (port != null)
                    {
                        if (port == "COM1")
                        {
                            // This caption is provisional, because the Load handler later
                            // overwrites the text of every page with the localized prefix followed
                            // by the port number.
                            tabPage1.Text = "COM1";
                            tabControl1.TabPages.Add(tabPage1);
                        }
                        if (port == "COM2")
                        {
                            tabPage2.Text = "COM2";
                            tabControl1.TabPages.Add(tabPage2);
                        }
                        if (port == "COM3")
                        {
                            tabPage3.Text = "COM3";
                            tabControl1.TabPages.Add(tabPage3);
                        }
                        if (port == "COM4")
                        {
                            tabPage4.Text = "COM4";
                            tabControl1.TabPages.Add(tabPage4);
                        }
                        if (port == "COM5")
                        {
                            tabPage5.Text = "COM5";
                            tabControl1.TabPages.Add(tabPage5);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on the form's Load event, after the constructor has settled which tabs are shown.
        /// It sets captions only and does not put any values into the drop-downs.
        /// </summary>
        private void SerialcommSubsystemDlg_Load(object sender, System.EventArgs e)
        {
            this.Text = Globals.GetString("ConfigPageName_ListLabel_Serial");
            //configure the display of com tabs
            tabPage1.Text = Globals.GetString("PageSerial_Tab_COM") + "1";
            tabPage2.Text = Globals.GetString("PageSerial_Tab_COM") + "2";
            tabPage3.Text = Globals.GetString("PageSerial_Tab_COM") + "3";
            tabPage4.Text = Globals.GetString("PageSerial_Tab_COM") + "4";
            tabPage5.Text = Globals.GetString("PageSerial_Tab_COM") + "5";

            // All five flow-control groups use the same caption key, whichever port they belong
            // to.
            groupBoxFlowControl.Text = Globals.GetString("PageSerial_Group_FlowControl");
            groupBox1.Text = Globals.GetString("PageSerial_Group_FlowControl");
            groupBox2.Text = Globals.GetString("PageSerial_Group_FlowControl");
            groupBox3.Text = Globals.GetString("PageSerial_Group_FlowControl");
            groupBox4.Text = Globals.GetString("PageSerial_Group_FlowControl");

            // The cast requires _device to be an HcdDevice. The same lookup pattern on Parameters
            // by ParamType is used throughout: a null entry is treated as a setting that the
            // configuration does not have.
            Configset config = ((HcdDevice)_device).UserConfig;
            // A label takes its parameter's DisplayName only when the parameter exists; otherwise
            // it keeps the text that the resources gave it in InitializeComponent. The blocks go
            // by setting kind and then by port 1 to 5, and each pair is independent, so their
            // order does not matter.
            if (config.Parameters[ParamType.BaudRate1] != null)
            {
                lblBaudRate1.Text = config.Parameters[ParamType.BaudRate1].DisplayName;
            }
            if (config.Parameters[ParamType.BaudRate2] != null)
            {
                lblBaudRate2.Text = config.Parameters[ParamType.BaudRate2].DisplayName;
            }
            if (config.Parameters[ParamType.BaudRate3] != null)
            {
                lblBaudRate3.Text = config.Parameters[ParamType.BaudRate3].DisplayName;
            }
            if (config.Parameters[ParamType.BaudRate4] != null)
            {
                llBaudRate4.Text = config.Parameters[ParamType.BaudRate4].DisplayName;
            }
            if (config.Parameters[ParamType.BaudRate5] != null)
            {
                lblBaudRate5.Text = config.Parameters[ParamType.BaudRate5].DisplayName;
            }
            if (config.Parameters[ParamType.DataBits1] != null)
            {
                lblDataBits1.Text = config.Parameters[ParamType.DataBits1].DisplayName;
            }
            if (config.Parameters[ParamType.DataBits2] != null)
            {
                lblDataBits2.Text = config.Parameters[ParamType.DataBits2].DisplayName;
            }
            if (config.Parameters[ParamType.DataBits3] != null)
            {
                lblDataBits3.Text = config.Parameters[ParamType.DataBits3].DisplayName;
            }
            if (config.Parameters[ParamType.DataBits4] != null)
            {
                lblDataBits4.Text = config.Parameters[ParamType.DataBits4].DisplayName;
            }
            if (config.Parameters[ParamType.DataBits5] != null)
            {
                lblDataBits5.Text = config.Parameters[ParamType.DataBits5].DisplayName;
            }
            if (config.Parameters[ParamType.Parity1] != null)
            {
                lblParity1.Text = config.Parameters[ParamType.Parity1].DisplayName;
            }
            if (config.Parameters[ParamType.Parity2] != null)
            {
                lblParity2.Text = config.Parameters[ParamType.Parity2].DisplayName;
            }
            if (config.Parameters[ParamType.Parity3] != null)
            {
                lblParity3.Text = config.Parameters[ParamType.Parity3].DisplayName;
            }
            if (config.Parameters[ParamType.Parity4] != null)
            {
                lblParity4.Text = config.Parameters[ParamType.Parity4].DisplayName;
            }
            if (config.Parameters[ParamType.Parity5] != null)
            {
                lblParity5.Text = config.Parameters[ParamType.Parity5].DisplayName;
            }
            if (config.Parameters[ParamType.StopBits1] != null)
            {
                lblStopBits1.Text = config.Parameters[ParamType.StopBits1].DisplayName;
            }
            if (config.Parameters[ParamType.StopBits2] != null)
            {
                lblStopBits2.Text = config.Parameters[ParamType.StopBits2].DisplayName;
            }
            if (config.Parameters[ParamType.StopBits3] != null)
            {
                lblStopBits3.Text = config.Parameters[ParamType.StopBits3].DisplayName;
            }
            if (config.Parameters[ParamType.StopBits4] != null)
            {
                lblStopBits4.Text = config.Parameters[ParamType.StopBits4].DisplayName;
            }
            if (config.Parameters[ParamType.StopBits5] != null)
            {
                lblStopBits5.Text = config.Parameters[ParamType.StopBits5].DisplayName;
            }
            if (config.Parameters[ParamType.NewLineCharacter1] != null)
            {
                lblNewLineCharacter1.Text = config.Parameters[ParamType.NewLineCharacter1].DisplayName;
            }
            if (config.Parameters[ParamType.NewLineCharacter2] != null)
            {
                lblNewLineCharacter2.Text = config.Parameters[ParamType.NewLineCharacter2].DisplayName;
            }
            if (config.Parameters[ParamType.NewLineCharacter3] != null)
            {
                lblNewLineCharacter3.Text = config.Parameters[ParamType.NewLineCharacter3].DisplayName;
            }
            if (config.Parameters[ParamType.NewLineCharacter4] != null)
            {
                lblNewLineCharacter4.Text = config.Parameters[ParamType.NewLineCharacter4].DisplayName;
            }
            if (config.Parameters[ParamType.NewLineCharacter5] != null)
            {
                lblNewLineCharacter5.Text = config.Parameters[ParamType.NewLineCharacter5].DisplayName;
            }
            // Label names for the XonXoffTo setting differ from port to port (lblXONOFFTo1,
            // lblXONXOFFTo2, lblXONOFFTo4), so when editing a port, check its exact field name
            // rather than following a pattern.
            if (config.Parameters[ParamType.XonXoffTo1] != null)
            {
                lblXONOFFTo1.Text = config.Parameters[ParamType.XonXoffTo1].DisplayName;
            }
            if (config.Parameters[ParamType.XonXoffTo2] != null)
            {
                lblXONXOFFTo2.Text = config.Parameters[ParamType.XonXoffTo2].DisplayName;
            }
            if (config.Parameters[ParamType.XonXoffTo3] != null)
            {
                lblXONXOFFTo3.Text = config.Parameters[ParamType.XonXoffTo3].DisplayName;
            }
            if (config.Parameters[ParamType.XonXoffTo4] != null)
            {
                lblXONOFFTo4.Text = config.Parameters[ParamType.XonXoffTo4].DisplayName;
            }
            if (config.Parameters[ParamType.XonXoffTo5] != null)
            {
                lblXONXOFFTo5.Text = config.Parameters[ParamType.XonXoffTo5].DisplayName;
            }
            // The XonXoffFrom labels also vary in spelling: ports 1 to 3 use lblXONOFFFrom while
            // ports 4 and 5 use lblXONXOFFFrom.
            if (config.Parameters[ParamType.XonXoffFrom1] != null)
            {
                lblXONOFFFrom1.Text = config.Parameters[ParamType.XonXoffFrom1].DisplayName;
            }
            if (config.Parameters[ParamType.XonXoffFrom2] != null)
            {
                lblXONOFFFrom2.Text = config.Parameters[ParamType.XonXoffFrom2].DisplayName;
            }
            if (config.Parameters[ParamType.XonXoffFrom3] != null)
            {
                lblXONOFFFrom3.Text = config.Parameters[ParamType.XonXoffFrom3].DisplayName;
            }
            if (config.Parameters[ParamType.XonXoffFrom4] != null)
            {
                lblXONXOFFFrom4.Text = config.Parameters[ParamType.XonXoffFrom4].DisplayName;
            }
            if (config.Parameters[ParamType.XonXoffFrom5] != null)
            {
                lblXONXOFFFrom5.Text = config.Parameters[ParamType.XonXoffFrom5].DisplayName;
            }
            if (config.Parameters[ParamType.EnqAck1] != null)
            {
                lblENQACK1.Text = config.Parameters[ParamType.EnqAck1].DisplayName;
            }
            if (config.Parameters[ParamType.EnqAck2] != null)
            {
                lblENQACK2.Text = config.Parameters[ParamType.EnqAck2].DisplayName;
            }
            if (config.Parameters[ParamType.EnqAck3] != null)
            {
                lblENQACK3.Text = config.Parameters[ParamType.EnqAck3].DisplayName;
            }
            if (config.Parameters[ParamType.EnqAck4] != null)
            {
                lblENQACK4.Text = config.Parameters[ParamType.EnqAck4].DisplayName;
            }
            if (config.Parameters[ParamType.EnqAck5] != null)
            {
                lblENQACK5.Text = config.Parameters[ParamType.EnqAck5].DisplayName;
            }
            if (config.Parameters[ParamType.Hardware1] != null)
            {
                lblHardware1.Text = config.Parameters[ParamType.Hardware1].DisplayName;
            }
            if (config.Parameters[ParamType.Hardware2] != null)
            {
                lblHardware2.Text = config.Parameters[ParamType.Hardware2].DisplayName;
            }
            if (config.Parameters[ParamType.Hardware3] != null)
            {
                lblHardware3.Text = config.Parameters[ParamType.Hardware3].DisplayName;
            }
            if (config.Parameters[ParamType.Hardware4] != null)
            {
                lblHardware4.Text = config.Parameters[ParamType.Hardware4].DisplayName;
            }
            if (config.Parameters[ParamType.Hardware5] != null)
            {
                lblHardware5.Text = config.Parameters[ParamType.Hardware5].DisplayName;
            }
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialcommSubsystemDlg));
            this.lblBaudRate1 = new System.Windows.Forms.Label();
            this.lblDataBits1 = new System.Windows.Forms.Label();
            this.lblParity1 = new System.Windows.Forms.Label();
            this.lblStopBits1 = new System.Windows.Forms.Label();
            this.lblNewLineCharacter1 = new System.Windows.Forms.Label();
            this.groupBoxFlowControl = new System.Windows.Forms.GroupBox();
            this.cmbHardware1 = new System.Windows.Forms.ComboBox();
            this.cmbENQACK1 = new System.Windows.Forms.ComboBox();
            this.cmbXONXOFFFrom1 = new System.Windows.Forms.ComboBox();
            this.cmbXONXOFFTo1 = new System.Windows.Forms.ComboBox();
            this.lblHardware1 = new System.Windows.Forms.Label();
            this.lblENQACK1 = new System.Windows.Forms.Label();
            this.lblXONOFFFrom1 = new System.Windows.Forms.Label();
            this.lblXONOFFTo1 = new System.Windows.Forms.Label();
            this.cmbBaudRate1 = new System.Windows.Forms.ComboBox();
            this.cmbDataBits1 = new System.Windows.Forms.ComboBox();
            this.cmbParity1 = new System.Windows.Forms.ComboBox();
            this.cmbStopBits1 = new System.Windows.Forms.ComboBox();
            this.cmbNewLineCharacter1 = new System.Windows.Forms.ComboBox();
            this.cmbNewLineCharacter2 = new System.Windows.Forms.ComboBox();
            this.cmbStopBits2 = new System.Windows.Forms.ComboBox();
            this.cmbParity2 = new System.Windows.Forms.ComboBox();
            this.cmbDataBits2 = new System.Windows.Forms.ComboBox();
            this.cmbBaudRate2 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbHardware2 = new System.Windows.Forms.ComboBox();
            this.cmbENQACK2 = new System.Windows.Forms.ComboBox();
            this.cmbXONOFFFrom2 = new System.Windows.Forms.ComboBox();
            this.cmbXONXOFFTo2 = new System.Windows.Forms.ComboBox();
            this.lblHardware2 = new System.Windows.Forms.Label();
            this.lblENQACK2 = new System.Windows.Forms.Label();
            this.lblXONOFFFrom2 = new System.Windows.Forms.Label();
            this.lblXONXOFFTo2 = new System.Windows.Forms.Label();
            this.lblNewLineCharacter2 = new System.Windows.Forms.Label();
            this.lblStopBits2 = new System.Windows.Forms.Label();
            this.lblParity2 = new System.Windows.Forms.Label();
            this.lblDataBits2 = new System.Windows.Forms.Label();
            this.lblBaudRate2 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cmbNewLineCharacter3 = new System.Windows.Forms.ComboBox();
            this.cmbStopBits3 = new System.Windows.Forms.ComboBox();
            this.cmbParity3 = new System.Windows.Forms.ComboBox();
            this.cmbDataBits3 = new System.Windows.Forms.ComboBox();
            this.cmbBaudRate3 = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbHardware3 = new System.Windows.Forms.ComboBox();
            this.cmbENQACK3 = new System.Windows.Forms.ComboBox();
            this.cmbXONXOFFFrom3 = new System.Windows.Forms.ComboBox();
            this.cmbXONXOFFTo3 = new System.Windows.Forms.ComboBox();
            this.lblHardware3 = new System.Windows.Forms.Label();
            this.lblENQACK3 = new System.Windows.Forms.Label();
            this.lblXONOFFFrom3 = new System.Windows.Forms.Label();
            this.lblXONXOFFTo3 = new System.Windows.Forms.Label();
            this.lblNewLineCharacter3 = new System.Windows.Forms.Label();
            this.lblStopBits3 = new System.Windows.Forms.Label();
            this.lblParity3 = new System.Windows.Forms.Label();
            this.lblDataBits3 = new System.Windows.Forms.Label();
            this.lblBaudRate3 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cmbNewLineCharacter4 = new System.Windows.Forms.ComboBox();
            this.cmbStopBits4 = new System.Windows.Forms.ComboBox();
            this.cmbParity4 = new System.Windows.Forms.ComboBox();
            this.cmbDataBits4 = new System.Windows.Forms.ComboBox();
            this.cmbBaudRate4 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbHardware4 = new System.Windows.Forms.ComboBox();
            this.cmbENQACK4 = new System.Windows.Forms.ComboBox();
            this.cmbXONXOFFFrom4 = new System.Windows.Forms.ComboBox();
            this.cmbXONXOFFTo4 = new System.Windows.Forms.ComboBox();
            this.lblHardware4 = new System.Windows.Forms.Label();
            this.lblENQACK4 = new System.Windows.Forms.Label();
            this.lblXONXOFFFrom4 = new System.Windows.Forms.Label();
            this.lblXONOFFTo4 = new System.Windows.Forms.Label();
            this.lblNewLineCharacter4 = new System.Windows.Forms.Label();
            this.lblStopBits4 = new System.Windows.Forms.Label();
            this.lblParity4 = new System.Windows.Forms.Label();
            this.lblDataBits4 = new System.Windows.Forms.Label();
            this.llBaudRate4 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.cmbNewLineCharacter5 = new System.Windows.Forms.ComboBox();
            this.cmbStopBits5 = new System.Windows.Forms.ComboBox();
            this.cmbParity5 = new System.Windows.Forms.ComboBox();
            this.cmbDataBits5 = new System.Windows.Forms.ComboBox();
            this.cmbBaudRate5 = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbHardware5 = new System.Windows.Forms.ComboBox();
            this.cmbENQACK5 = new System.Windows.Forms.ComboBox();
            this.cmbXONXOFFFrom5 = new System.Windows.Forms.ComboBox();
            this.cmbXOXOFFTo5 = new System.Windows.Forms.ComboBox();
            this.lblHardware5 = new System.Windows.Forms.Label();
            this.lblENQACK5 = new System.Windows.Forms.Label();
            this.lblXONXOFFFrom5 = new System.Windows.Forms.Label();
            this.lblXONXOFFTo5 = new System.Windows.Forms.Label();
            this.lblNewLineCharacter5 = new System.Windows.Forms.Label();
            this.lblStopBits5 = new System.Windows.Forms.Label();
            this.lblParity5 = new System.Windows.Forms.Label();
            this.lblDataBits5 = new System.Windows.Forms.Label();
            this.lblBaudRate5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxFlowControl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage4, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmbNewLineCharacter1);
            this.tabPage1.Controls.Add(this.cmbStopBits1);
            this.tabPage1.Controls.Add(this.cmbParity1);
            this.tabPage1.Controls.Add(this.cmbDataBits1);
            this.tabPage1.Controls.Add(this.cmbBaudRate1);
            this.tabPage1.Controls.Add(this.groupBoxFlowControl);
            this.tabPage1.Controls.Add(this.lblNewLineCharacter1);
            this.tabPage1.Controls.Add(this.lblStopBits1);
            this.tabPage1.Controls.Add(this.lblParity1);
            this.tabPage1.Controls.Add(this.lblDataBits1);
            this.tabPage1.Controls.Add(this.lblBaudRate1);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmbNewLineCharacter2);
            this.tabPage2.Controls.Add(this.cmbStopBits2);
            this.tabPage2.Controls.Add(this.cmbParity2);
            this.tabPage2.Controls.Add(this.cmbDataBits2);
            this.tabPage2.Controls.Add(this.cmbBaudRate2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.lblNewLineCharacter2);
            this.tabPage2.Controls.Add(this.lblStopBits2);
            this.tabPage2.Controls.Add(this.lblParity2);
            this.tabPage2.Controls.Add(this.lblDataBits2);
            this.tabPage2.Controls.Add(this.lblBaudRate2);
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            // 
            // lblBaudRate1
            // 
            resources.ApplyResources(this.lblBaudRate1, "lblBaudRate1");
            this.lblBaudRate1.Name = "lblBaudRate1";
            // 
            // lblDataBits1
            // 
            resources.ApplyResources(this.lblDataBits1, "lblDataBits1");
            this.lblDataBits1.Name = "lblDataBits1";
            // 
            // lblParity1
            // 
            resources.ApplyResources(this.lblParity1, "lblParity1");
            this.lblParity1.Name = "lblParity1";
            // 
            // lblStopBits1
            // 
            resources.ApplyResources(this.lblStopBits1, "lblStopBits1");
            this.lblStopBits1.Name = "lblStopBits1";
            // 
            // lblNewLineCharacter1
            // 
            resources.ApplyResources(this.lblNewLineCharacter1, "lblNewLineCharacter1");
            this.lblNewLineCharacter1.Name = "lblNewLineCharacter1";
            // 
            // groupBoxFlowControl
            // 
            this.groupBoxFlowControl.Controls.Add(this.cmbHardware1);
            this.groupBoxFlowControl.Controls.Add(this.cmbENQACK1);
            this.groupBoxFlowControl.Controls.Add(this.cmbXONXOFFFrom1);
            this.groupBoxFlowControl.Controls.Add(this.cmbXONXOFFTo1);
            this.groupBoxFlowControl.Controls.Add(this.lblHardware1);
            this.groupBoxFlowControl.Controls.Add(this.lblENQACK1);
            this.groupBoxFlowControl.Controls.Add(this.lblXONOFFFrom1);
            this.groupBoxFlowControl.Controls.Add(this.lblXONOFFTo1);
            resources.ApplyResources(this.groupBoxFlowControl, "groupBoxFlowControl");
            this.groupBoxFlowControl.Name = "groupBoxFlowControl";
            this.groupBoxFlowControl.TabStop = false;
            // 
            // cmbHardware1
            // 
            this.cmbHardware1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHardware1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHardware1, "cmbHardware1");
            this.cmbHardware1.Name = "cmbHardware1";
            // 
            // cmbENQACK1
            // 
            this.cmbENQACK1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbENQACK1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbENQACK1, "cmbENQACK1");
            this.cmbENQACK1.Name = "cmbENQACK1";
            // 
            // cmbXONXOFFFrom1
            // 
            this.cmbXONXOFFFrom1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXONXOFFFrom1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbXONXOFFFrom1, "cmbXONXOFFFrom1");
            this.cmbXONXOFFFrom1.Name = "cmbXONXOFFFrom1";
            // 
            // cmbXONXOFFTo1
            // 
            this.cmbXONXOFFTo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXONXOFFTo1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbXONXOFFTo1, "cmbXONXOFFTo1");
            this.cmbXONXOFFTo1.Name = "cmbXONXOFFTo1";
            // 
            // lblHardware1
            // 
            resources.ApplyResources(this.lblHardware1, "lblHardware1");
            this.lblHardware1.Name = "lblHardware1";
            // 
            // lblENQACK1
            // 
            resources.ApplyResources(this.lblENQACK1, "lblENQACK1");
            this.lblENQACK1.Name = "lblENQACK1";
            // 
            // lblXONOFFFrom1
            // 
            resources.ApplyResources(this.lblXONOFFFrom1, "lblXONOFFFrom1");
            this.lblXONOFFFrom1.Name = "lblXONOFFFrom1";
            // 
            // lblXONOFFTo1
            // 
            resources.ApplyResources(this.lblXONOFFTo1, "lblXONOFFTo1");
            this.lblXONOFFTo1.Name = "lblXONOFFTo1";
            // 
            // cmbBaudRate1
            // 
            this.cmbBaudRate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBaudRate1, "cmbBaudRate1");
            this.cmbBaudRate1.Name = "cmbBaudRate1";
            // 
            // cmbDataBits1
            // 
            this.cmbDataBits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDataBits1, "cmbDataBits1");
            this.cmbDataBits1.Name = "cmbDataBits1";
            this.cmbDataBits1.SelectedValueChanged += new System.EventHandler(this.cmbDataBits1_SelectedValueChanged);
            // 
            // cmbParity1
            // 
            this.cmbParity1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbParity1, "cmbParity1");
            this.cmbParity1.Name = "cmbParity1";
            // 
            // cmbStopBits1
            // 
            this.cmbStopBits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStopBits1, "cmbStopBits1");
            this.cmbStopBits1.Name = "cmbStopBits1";
            // 
            // cmbNewLineCharacter1
            // 
            this.cmbNewLineCharacter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewLineCharacter1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbNewLineCharacter1, "cmbNewLineCharacter1");
            this.cmbNewLineCharacter1.Name = "cmbNewLineCharacter1";
            // 
            // cmbNewLineCharacter2
            // 
            this.cmbNewLineCharacter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewLineCharacter2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbNewLineCharacter2, "cmbNewLineCharacter2");
            this.cmbNewLineCharacter2.Name = "cmbNewLineCharacter2";
            // 
            // cmbStopBits2
            // 
            this.cmbStopBits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStopBits2, "cmbStopBits2");
            this.cmbStopBits2.Name = "cmbStopBits2";
            // 
            // cmbParity2
            // 
            this.cmbParity2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbParity2, "cmbParity2");
            this.cmbParity2.Name = "cmbParity2";
            // 
            // cmbDataBits2
            // 
            this.cmbDataBits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDataBits2, "cmbDataBits2");
            this.cmbDataBits2.Name = "cmbDataBits2";
            // 
            // cmbBaudRate2
            // 
            this.cmbBaudRate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBaudRate2, "cmbBaudRate2");
            this.cmbBaudRate2.Name = "cmbBaudRate2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbHardware2);
            this.groupBox1.Controls.Add(this.cmbENQACK2);
            this.groupBox1.Controls.Add(this.cmbXONOFFFrom2);
            this.groupBox1.Controls.Add(this.cmbXONXOFFTo2);
            this.groupBox1.Controls.Add(this.lblHardware2);
            this.groupBox1.Controls.Add(this.lblENQACK2);
            this.groupBox1.Controls.Add(this.lblXONOFFFrom2);
            this.groupBox1.Controls.Add(this.lblXONXOFFTo2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbHardware2
            // 
            this.cmbHardware2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHardware2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHardware2, "cmbHardware2");
            this.cmbHardware2.Name = "cmbHardware2";
            // 
            // cmbENQACK2
            // 
            this.cmbENQACK2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbENQACK2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbENQACK2, "cmbENQACK2");
            this.cmbENQACK2.Name = "cmbENQACK2";
            // 
            // cmbXONOFFFrom2
            // 
            this.cmbXONOFFFrom2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXONOFFFrom2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbXONOFFFrom2, "cmbXONOFFFrom2");
            this.cmbXONOFFFrom2.Name = "cmbXONOFFFrom2";
            // 
            // cmbXONXOFFTo2
            // 
            this.cmbXONXOFFTo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXONXOFFTo2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbXONXOFFTo2, "cmbXONXOFFTo2");
            this.cmbXONXOFFTo2.Name = "cmbXONXOFFTo2";
            // 
            // lblHardware2
            // 
            resources.ApplyResources(this.lblHardware2, "lblHardware2");
            this.lblHardware2.Name = "lblHardware2";
            // 
            // lblENQACK2
            // 
            resources.ApplyResources(this.lblENQACK2, "lblENQACK2");
            this.lblENQACK2.Name = "lblENQACK2";
            // 
            // lblXONOFFFrom2
            // 
            resources.ApplyResources(this.lblXONOFFFrom2, "lblXONOFFFrom2");
            this.lblXONOFFFrom2.Name = "lblXONOFFFrom2";
            // 
            // lblXONXOFFTo2
            // 
            resources.ApplyResources(this.lblXONXOFFTo2, "lblXONXOFFTo2");
            this.lblXONXOFFTo2.Name = "lblXONXOFFTo2";
            // 
            // lblNewLineCharacter2
            // 
            resources.ApplyResources(this.lblNewLineCharacter2, "lblNewLineCharacter2");
            this.lblNewLineCharacter2.Name = "lblNewLineCharacter2";
            // 
            // lblStopBits2
            // 
            resources.ApplyResources(this.lblStopBits2, "lblStopBits2");
            this.lblStopBits2.Name = "lblStopBits2";
            // 
            // lblParity2
            // 
            resources.ApplyResources(this.lblParity2, "lblParity2");
            this.lblParity2.Name = "lblParity2";
            // 
            // lblDataBits2
            // 
            resources.ApplyResources(this.lblDataBits2, "lblDataBits2");
            this.lblDataBits2.Name = "lblDataBits2";
            // 
            // lblBaudRate2
            // 
            resources.ApplyResources(this.lblBaudRate2, "lblBaudRate2");
            this.lblBaudRate2.Name = "lblBaudRate2";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.cmbNewLineCharacter3);
            this.tabPage3.Controls.Add(this.cmbStopBits3);
            this.tabPage3.Controls.Add(this.cmbParity3);
            this.tabPage3.Controls.Add(this.cmbDataBits3);
            this.tabPage3.Controls.Add(this.cmbBaudRate3);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.lblNewLineCharacter3);
            this.tabPage3.Controls.Add(this.lblStopBits3);
            this.tabPage3.Controls.Add(this.lblParity3);
            this.tabPage3.Controls.Add(this.lblDataBits3);
            this.tabPage3.Controls.Add(this.lblBaudRate3);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // cmbNewLineCharacter3
            // 
            this.cmbNewLineCharacter3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewLineCharacter3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbNewLineCharacter3, "cmbNewLineCharacter3");
            this.cmbNewLineCharacter3.Name = "cmbNewLineCharacter3";
            // 
            // cmbStopBits3
            // 
            this.cmbStopBits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStopBits3, "cmbStopBits3");
            this.cmbStopBits3.Name = "cmbStopBits3";
            // 
            // cmbParity3
            // 
            this.cmbParity3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbParity3, "cmbParity3");
            this.cmbParity3.Name = "cmbParity3";
            // 
            // cmbDataBits3
            // 
            this.cmbDataBits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDataBits3, "cmbDataBits3");
            this.cmbDataBits3.Name = "cmbDataBits3";
            // 
            // cmbBaudRate3
            // 
            this.cmbBaudRate3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBaudRate3, "cmbBaudRate3");
            this.cmbBaudRate3.Name = "cmbBaudRate3";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbHardware3);
            this.groupBox2.Controls.Add(this.cmbENQACK3);
            this.groupBox2.Controls.Add(this.cmbXONXOFFFrom3);
            this.groupBox2.Controls.Add(this.cmbXONXOFFTo3);
            this.groupBox2.Controls.Add(this.lblHardware3);
            this.groupBox2.Controls.Add(this.lblENQACK3);
            this.groupBox2.Controls.Add(this.lblXONOFFFrom3);
            this.groupBox2.Controls.Add(this.lblXONXOFFTo3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmbHardware3
            // 
            this.cmbHardware3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHardware3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHardware3, "cmbHardware3");
            this.cmbHardware3.Name = "cmbHardware3";
            // 
            // cmbENQACK3
            // 
            this.cmbENQACK3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbENQACK3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbENQACK3, "cmbENQACK3");
            this.cmbENQACK3.Name = "cmbENQACK3";
            // 
            // cmbXONXOFFFrom3
            // 
            this.cmbXONXOFFFrom3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXONXOFFFrom3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbXONXOFFFrom3, "cmbXONXOFFFrom3");
            this.cmbXONXOFFFrom3.Name = "cmbXONXOFFFrom3";
            // 
            // cmbXONXOFFTo3
            // 
            this.cmbXONXOFFTo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXONXOFFTo3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbXONXOFFTo3, "cmbXONXOFFTo3");
            this.cmbXONXOFFTo3.Name = "cmbXONXOFFTo3";
            // 
            // lblHardware3
            // 
            resources.ApplyResources(this.lblHardware3, "lblHardware3");
            this.lblHardware3.Name = "lblHardware3";
            // 
            // lblENQACK3
            // 
            resources.ApplyResources(this.lblENQACK3, "lblENQACK3");
            this.lblENQACK3.Name = "lblENQACK3";
            // 
            // lblXONOFFFrom3
            // 
            resources.ApplyResources(this.lblXONOFFFrom3, "lblXONOFFFrom3");
            this.lblXONOFFFrom3.Name = "lblXONOFFFrom3";
            // 
            // lblXONXOFFTo3
            // 
            resources.ApplyResources(this.lblXONXOFFTo3, "lblXONXOFFTo3");
            this.lblXONXOFFTo3.Name = "lblXONXOFFTo3";
            // 
            // lblNewLineCharacter3
            // 
            resources.ApplyResources(this.lblNewLineCharacter3, "lblNewLineCharacter3");
            this.lblNewLineCharacter3.Name = "lblNewLineCharacter3";
            // 
            // lblStopBits3
            // 
            resources.ApplyResources(this.lblStopBits3, "lblStopBits3");
            this.lblStopBits3.Name = "lblStopBits3";
            // 
            // lblParity3
            // 
            resources.ApplyResources(this.lblParity3, "lblParity3");
            this.lblParity3.Name = "lblParity3";
            // 
            // lblDataBits3
            // 
            resources.ApplyResources(this.lblDataBits3, "lblDataBits3");
            this.lblDataBits3.Name = "lblDataBits3";
            // 
            // lblBaudRate3
            // 
            resources.ApplyResources(this.lblBaudRate3, "lblBaudRate3");
            this.lblBaudRate3.Name = "lblBaudRate3";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.cmbNewLineCharacter4);
            this.tabPage4.Controls.Add(this.cmbStopBits4);
            this.tabPage4.Controls.Add(this.cmbParity4);
            this.tabPage4.Controls.Add(this.cmbDataBits4);
            this.tabPage4.Controls.Add(this.cmbBaudRate4);
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Controls.Add(this.lblNewLineCharacter4);
            this.tabPage4.Controls.Add(this.lblStopBits4);
            this.tabPage4.Controls.Add(this.lblParity4);
            this.tabPage4.Controls.Add(this.lblDataBits4);
            this.tabPage4.Controls.Add(this.llBaudRate4);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // cmbNewLineCharacter4
            // 
            this.cmbNewLineCharacter4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewLineCharacter4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbNewLineCharacter4, "cmbNewLineCharacter4");
            this.cmbNewLineCharacter4.Name = "cmbNewLineCharacter4";
            // 
            // cmbStopBits4
            // 
            this.cmbStopBits4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStopBits4, "cmbStopBits4");
            this.cmbStopBits4.Name = "cmbStopBits4";
            // 
            // cmbParity4
            // 
            this.cmbParity4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbParity4, "cmbParity4");
            this.cmbParity4.Name = "cmbParity4";
            // 
            // cmbDataBits4
            // 
            this.cmbDataBits4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDataBits4, "cmbDataBits4");
            this.cmbDataBits4.Name = "cmbDataBits4";
            // 
            // cmbBaudRate4
            // 
            this.cmbBaudRate4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBaudRate4, "cmbBaudRate4");
            this.cmbBaudRate4.Name = "cmbBaudRate4";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbHardware4);
            this.groupBox3.Controls.Add(this.cmbENQACK4);
            this.groupBox3.Controls.Add(this.cmbXONXOFFFrom4);
            this.groupBox3.Controls.Add(this.cmbXONXOFFTo4);
            this.groupBox3.Controls.Add(this.lblHardware4);
            this.groupBox3.Controls.Add(this.lblENQACK4);
            this.groupBox3.Controls.Add(this.lblXONXOFFFrom4);
            this.groupBox3.Controls.Add(this.lblXONOFFTo4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cmbHardware4
            // 
            this.cmbHardware4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHardware4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHardware4, "cmbHardware4");
            this.cmbHardware4.Name = "cmbHardware4";
            // 
            // cmbENQACK4
            // 
            this.cmbENQACK4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbENQACK4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbENQACK4, "cmbENQACK4");
            this.cmbENQACK4.Name = "cmbENQACK4";
            // 
            // cmbXONXOFFFrom4
            // 
            this.cmbXONXOFFFrom4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXONXOFFFrom4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbXONXOFFFrom4, "cmbXONXOFFFrom4");
            this.cmbXONXOFFFrom4.Name = "cmbXONXOFFFrom4";
            // 
            // cmbXONXOFFTo4
            // 
            this.cmbXONXOFFTo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXONXOFFTo4.FormattingEnabled = true;
            resources.ApplyResources(this.cmbXONXOFFTo4, "cmbXONXOFFTo4");
            this.cmbXONXOFFTo4.Name = "cmbXONXOFFTo4";
            // 
            // lblHardware4
            // 
            resources.ApplyResources(this.lblHardware4, "lblHardware4");
            this.lblHardware4.Name = "lblHardware4";
            // 
            // lblENQACK4
            // 
            resources.ApplyResources(this.lblENQACK4, "lblENQACK4");
            this.lblENQACK4.Name = "lblENQACK4";
            // 
            // lblXONXOFFFrom4
            // 
            resources.ApplyResources(this.lblXONXOFFFrom4, "lblXONXOFFFrom4");
            this.lblXONXOFFFrom4.Name = "lblXONXOFFFrom4";
            // 
            // lblXONOFFTo4
            // 
            resources.ApplyResources(this.lblXONOFFTo4, "lblXONOFFTo4");
            this.lblXONOFFTo4.Name = "lblXONOFFTo4";
            // 
            // lblNewLineCharacter4
            // 
            resources.ApplyResources(this.lblNewLineCharacter4, "lblNewLineCharacter4");
            this.lblNewLineCharacter4.Name = "lblNewLineCharacter4";
            // 
            // lblStopBits4
            // 
            resources.ApplyResources(this.lblStopBits4, "lblStopBits4");
            this.lblStopBits4.Name = "lblStopBits4";
            // 
            // lblParity4
            // 
            resources.ApplyResources(this.lblParity4, "lblParity4");
            this.lblParity4.Name = "lblParity4";
            // 
            // lblDataBits4
            // 
            resources.ApplyResources(this.lblDataBits4, "lblDataBits4");
            this.lblDataBits4.Name = "lblDataBits4";
            // 
            // llBaudRate4
            // 
            resources.ApplyResources(this.llBaudRate4, "llBaudRate4");
            this.llBaudRate4.Name = "llBaudRate4";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.cmbNewLineCharacter5);
            this.tabPage5.Controls.Add(this.cmbStopBits5);
            this.tabPage5.Controls.Add(this.cmbParity5);
            this.tabPage5.Controls.Add(this.cmbDataBits5);
            this.tabPage5.Controls.Add(this.cmbBaudRate5);
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Controls.Add(this.lblNewLineCharacter5);
            this.tabPage5.Controls.Add(this.lblStopBits5);
            this.tabPage5.Controls.Add(this.lblParity5);
            this.tabPage5.Controls.Add(this.lblDataBits5);
            this.tabPage5.Controls.Add(this.lblBaudRate5);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // cmbNewLineCharacter5
            // 
            this.cmbNewLineCharacter5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewLineCharacter5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbNewLineCharacter5, "cmbNewLineCharacter5");
            this.cmbNewLineCharacter5.Name = "cmbNewLineCharacter5";
            // 
            // cmbStopBits5
            // 
            this.cmbStopBits5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStopBits5, "cmbStopBits5");
            this.cmbStopBits5.Name = "cmbStopBits5";
            // 
            // cmbParity5
            // 
            this.cmbParity5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbParity5, "cmbParity5");
            this.cmbParity5.Name = "cmbParity5";
            // 
            // cmbDataBits5
            // 
            this.cmbDataBits5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDataBits5, "cmbDataBits5");
            this.cmbDataBits5.Name = "cmbDataBits5";
            // 
            // cmbBaudRate5
            // 
            this.cmbBaudRate5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBaudRate5, "cmbBaudRate5");
            this.cmbBaudRate5.Name = "cmbBaudRate5";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbHardware5);
            this.groupBox4.Controls.Add(this.cmbENQACK5);
            this.groupBox4.Controls.Add(this.cmbXONXOFFFrom5);
            this.groupBox4.Controls.Add(this.cmbXOXOFFTo5);
            this.groupBox4.Controls.Add(this.lblHardware5);
            this.groupBox4.Controls.Add(this.lblENQACK5);
            this.groupBox4.Controls.Add(this.lblXONXOFFFrom5);
            this.groupBox4.Controls.Add(this.lblXONXOFFTo5);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // cmbHardware5
            // 
            this.cmbHardware5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHardware5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHardware5, "cmbHardware5");
            this.cmbHardware5.Name = "cmbHardware5";
            // 
            // cmbENQACK5
            // 
            this.cmbENQACK5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbENQACK5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbENQACK5, "cmbENQACK5");
            this.cmbENQACK5.Name = "cmbENQACK5";
            // 
            // cmbXONXOFFFrom5
            // 
            this.cmbXONXOFFFrom5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXONXOFFFrom5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbXONXOFFFrom5, "cmbXONXOFFFrom5");
            this.cmbXONXOFFFrom5.Name = "cmbXONXOFFFrom5";
            // 
            // cmbXOXOFFTo5
            // 
            this.cmbXOXOFFTo5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXOXOFFTo5.FormattingEnabled = true;
            resources.ApplyResources(this.cmbXOXOFFTo5, "cmbXOXOFFTo5");
            this.cmbXOXOFFTo5.Name = "cmbXOXOFFTo5";
            // 
            // lblHardware5
            // 
            resources.ApplyResources(this.lblHardware5, "lblHardware5");
            this.lblHardware5.Name = "lblHardware5";
            // 
            // lblENQACK5
            // 
            resources.ApplyResources(this.lblENQACK5, "lblENQACK5");
            this.lblENQACK5.Name = "lblENQACK5";
            // 
            // lblXONXOFFFrom5
            // 
            resources.ApplyResources(this.lblXONXOFFFrom5, "lblXONXOFFFrom5");
            this.lblXONXOFFFrom5.Name = "lblXONXOFFFrom5";
            // 
            // lblXONXOFFTo5
            // 
            resources.ApplyResources(this.lblXONXOFFTo5, "lblXONXOFFTo5");
            this.lblXONXOFFTo5.Name = "lblXONXOFFTo5";
            // 
            // lblNewLineCharacter5
            // 
            resources.ApplyResources(this.lblNewLineCharacter5, "lblNewLineCharacter5");
            this.lblNewLineCharacter5.Name = "lblNewLineCharacter5";
            // 
            // lblStopBits5
            // 
            resources.ApplyResources(this.lblStopBits5, "lblStopBits5");
            this.lblStopBits5.Name = "lblStopBits5";
            // 
            // lblParity5
            // 
            resources.ApplyResources(this.lblParity5, "lblParity5");
            this.lblParity5.Name = "lblParity5";
            // 
            // lblDataBits5
            // 
            resources.ApplyResources(this.lblDataBits5, "lblDataBits5");
            this.lblDataBits5.Name = "lblDataBits5";
            // 
            // lblBaudRate5
            // 
            resources.ApplyResources(this.lblBaudRate5, "lblBaudRate5");
            this.lblBaudRate5.Name = "lblBaudRate5";
            // 
            // SerialcommSubsystemDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SerialcommSubsystemDlg";
            this.Load += new System.EventHandler(this.SerialcommSubsystemDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBoxFlowControl.ResumeLayout(false);
            this.groupBoxFlowControl.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Only the first port's data-bits box has this handler; the other ports' data-bits boxes
        /// do nothing special on change. When the selected item's text is exactly "7", a warning
        /// with a single OK button is shown, and the selection itself is kept. SelectedValueChanged
        /// also fires when code changes the selection, so the warning appears in that case too.
        /// </summary>
        private void cmbDataBits1_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (cmbDataBits1.SelectedItem.ToString() == "7")
            {
                CustomMessageBox1.ShowBox(this, Globals.GetString("AutoConnect_ConnectedEvent_Databit_7_Msg"),
                Globals.GetString("General_String_Warning"), Globals.GetString("Dialog_Button_OK"));
            }
        }

        /// <summary>
        /// Pairs each drop-down with the parameter of the same kind and port number in the base
        /// class's _relations. All 45 drop-downs are added (nine kinds for each of five ports),
        /// whether or not the constructor showed their page. Unlike the Load handler, nothing here
        /// checks the lookups for null, so how a missing parameter is handled depends on
        /// _relations.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            Configset config = ((HcdDevice)_device).UserConfig;
            // The order of the Add calls follows the Load handler's grouping by setting kind, and
            // each drop-down appears exactly once.
            _relations.Add(cmbBaudRate1, config.Parameters[ParamType.BaudRate1]);
            _relations.Add(cmbBaudRate2, config.Parameters[ParamType.BaudRate2]);
            _relations.Add(cmbBaudRate3, config.Parameters[ParamType.BaudRate3]);
            _relations.Add(cmbBaudRate4, config.Parameters[ParamType.BaudRate4]);
            _relations.Add(cmbBaudRate5, config.Parameters[ParamType.BaudRate5]);
            _relations.Add(cmbDataBits1, config.Parameters[ParamType.DataBits1]);
            _relations.Add(cmbDataBits2, config.Parameters[ParamType.DataBits2]);
            _relations.Add(cmbDataBits3, config.Parameters[ParamType.DataBits3]);
            _relations.Add(cmbDataBits4, config.Parameters[ParamType.DataBits4]);
            _relations.Add(cmbDataBits5, config.Parameters[ParamType.DataBits5]);
            _relations.Add(cmbParity1, config.Parameters[ParamType.Parity1]);
            _relations.Add(cmbParity2, config.Parameters[ParamType.Parity2]);
            _relations.Add(cmbParity3, config.Parameters[ParamType.Parity3]);
            _relations.Add(cmbParity4, config.Parameters[ParamType.Parity4]);
            _relations.Add(cmbParity5, config.Parameters[ParamType.Parity5]);
            _relations.Add(cmbStopBits1, config.Parameters[ParamType.StopBits1]);
            _relations.Add(cmbStopBits2, config.Parameters[ParamType.StopBits2]);
            _relations.Add(cmbStopBits3, config.Parameters[ParamType.StopBits3]);
            _relations.Add(cmbStopBits4, config.Parameters[ParamType.StopBits4]);
            _relations.Add(cmbStopBits5, config.Parameters[ParamType.StopBits5]);
            _relations.Add(cmbNewLineCharacter1, config.Parameters[ParamType.NewLineCharacter1]);
            _relations.Add(cmbNewLineCharacter2, config.Parameters[ParamType.NewLineCharacter2]);
            _relations.Add(cmbNewLineCharacter3, config.Parameters[ParamType.NewLineCharacter3]);
            _relations.Add(cmbNewLineCharacter4, config.Parameters[ParamType.NewLineCharacter4]);
            _relations.Add(cmbNewLineCharacter5, config.Parameters[ParamType.NewLineCharacter5]);
            _relations.Add(cmbXONXOFFTo1, config.Parameters[ParamType.XonXoffTo1]);
            _relations.Add(cmbXONXOFFTo2, config.Parameters[ParamType.XonXoffTo2]);
            _relations.Add(cmbXONXOFFTo3, config.Parameters[ParamType.XonXoffTo3]);
            _relations.Add(cmbXONXOFFTo4, config.Parameters[ParamType.XonXoffTo4]);
            // The fifth port's XonXoffTo box uses the field spelling cmbXOXOFFTo5, declared and
            // laid out under that name in InitializeComponent.
            _relations.Add(cmbXOXOFFTo5, config.Parameters[ParamType.XonXoffTo5]);
            _relations.Add(cmbXONXOFFFrom1, config.Parameters[ParamType.XonXoffFrom1]);
            // The second port's XonXoffFrom box is cmbXONOFFFrom2, unlike the cmbXONXOFFFrom names
            // used for the other ports.
            _relations.Add(cmbXONOFFFrom2, config.Parameters[ParamType.XonXoffFrom2]);
            _relations.Add(cmbXONXOFFFrom3, config.Parameters[ParamType.XonXoffFrom3]);
            _relations.Add(cmbXONXOFFFrom4, config.Parameters[ParamType.XonXoffFrom4]);
            _relations.Add(cmbXONXOFFFrom5, config.Parameters[ParamType.XonXoffFrom5]);
            _relations.Add(cmbENQACK1, config.Parameters[ParamType.EnqAck1]);
            _relations.Add(cmbENQACK2, config.Parameters[ParamType.EnqAck2]);
            _relations.Add(cmbENQACK3, config.Parameters[ParamType.EnqAck3]);
            _relations.Add(cmbENQACK4, config.Parameters[ParamType.EnqAck4]);
            _relations.Add(cmbENQACK5, config.Parameters[ParamType.EnqAck5]);
            _relations.Add(cmbHardware1, config.Parameters[ParamType.Hardware1]);
            _relations.Add(cmbHardware2, config.Parameters[ParamType.Hardware2]);
            _relations.Add(cmbHardware3, config.Parameters[ParamType.Hardware3]);
            _relations.Add(cmbHardware4, config.Parameters[ParamType.Hardware4]);
            _relations.Add(cmbHardware5, config.Parameters[ParamType.Hardware5]);
        }

        /// <summary>
        /// To just display the available COM ports.
        /// </summary>
        private string[] GetCOMPortsListToDisplay()
        {
            // count is the slot where the next found port is written. It starts at 0 for COM1, and
            // every later port that is found increments it before writing. When COM1 is present,
            // the found ports therefore fill slots from 0 onward without gaps.
            int count = 0;
            // The configuration is read fresh from the device here, the same UserConfig the Load
            // handler and RelateControlAndParameters use, so all three agree on which parameters
            // exist.
            Configset configSet = ((HcdDevice)_device).UserConfig;
            // Five slots match the five ports checked below, and count is increased at most four
            // times, so SetValue always stays within the array's bounds.
            string[] ports = new string[5];
            // A port counts as present when any one of its nine parameters is non-null. A single
            // setting is enough to give the port a tab.
            if (configSet.Parameters[ParamType.BaudRate1] != null || configSet.Parameters[ParamType.DataBits1] != null || configSet.Parameters[ParamType.Parity1] != null
                || configSet.Parameters[ParamType.StopBits1] != null || configSet.Parameters[ParamType.NewLineCharacter1] != null || configSet.Parameters[ParamType.XonXoffFrom1] != null
                || configSet.Parameters[ParamType.XonXoffTo1] != null || configSet.Parameters[ParamType.EnqAck1] != null || configSet.Parameters[ParamType.Hardware1] != null)
            {
                ports.SetValue("COM1", count);
            }
            // Example: with only COM2 and COM3 present, the COM1 check fails, count goes from 0 to
            // 1 for COM2 and from 1 to 2 for COM3, giving [null,"COM2","COM3",null,null]. The
            // constructor's null check skips the empty first slot.
            if (configSet.Parameters[ParamType.BaudRate2] != null || configSet.Parameters[ParamType.DataBits2] != null || configSet.Parameters[ParamType.Parity2] != null
                || configSet.Parameters[ParamType.StopBits2] != null || configSet.Parameters[ParamType.NewLineCharacter2] != null || configSet.Parameters[ParamType.XonXoffFrom2] != null
                || configSet.Parameters[ParamType.XonXoffTo2] != null || configSet.Parameters[ParamType.EnqAck2] != null || configSet.Parameters[ParamType.Hardware2] != null)
            {
                count++;
                ports.SetValue("COM2", count);
            }
            if (configSet.Parameters[ParamType.BaudRate3] != null || configSet.Parameters[ParamType.DataBits3] != null || configSet.Parameters[ParamType.Parity3] != null
                || configSet.Parameters[ParamType.StopBits3] != null || configSet.Parameters[ParamType.NewLineCharacter3] != null || configSet.Parameters[ParamType.XonXoffFrom3] != null
                || configSet.Parameters[ParamType.XonXoffTo3] != null || configSet.Parameters[ParamType.EnqAck3] != null || configSet.Parameters[ParamType.Hardware3] != null)
            {
                count++;
                ports.SetValue("COM3", count);
            }
            if (configSet.Parameters[ParamType.BaudRate4] != null || configSet.Parameters[ParamType.DataBits4] != null || configSet.Parameters[ParamType.Parity4] != null
                || configSet.Parameters[ParamType.StopBits4] != null || configSet.Parameters[ParamType.NewLineCharacter4] != null || configSet.Parameters[ParamType.XonXoffFrom4] != null
                || configSet.Parameters[ParamType.XonXoffTo4] != null || configSet.Parameters[ParamType.EnqAck4] != null || configSet.Parameters[ParamType.Hardware4] != null)
            {
                count++;
                ports.SetValue("COM4", count);
            }
            // COM5 is the last port checked. If all five ports are present, count ends at 4 and
            // the array is full.
            if (configSet.Parameters[ParamType.BaudRate5] != null || configSet.Parameters[ParamType.DataBits5] != null || configSet.Parameters[ParamType.Parity5] != null
                || configSet.Parameters[ParamType.StopBits5] != null || configSet.Parameters[ParamType.NewLineCharacter5] != null || configSet.Parameters[ParamType.XonXoffFrom5] != null
                || configSet.Parameters[ParamType.XonXoffTo5] != null || configSet.Parameters[ParamType.EnqAck5] != null || configSet.Parameters[ParamType.Hardware5] != null)
            {
                count++;
                ports.SetValue("COM5", count);
            }
            // The array itself is never null. If no port has any parameter, every slot is null and
            // the constructor adds no port pages at all.
            return ports;
        }
    }
}
