/*
 * Builds parts of the main form's device pages and keeps its toolbar and tree in step with the
 * device system. PrepareConnectionTypeView fills a radio-button table from the current device's
 * interfaces. It also caches each interface's settings in form fields and records the active link
 * in oldConnection. PrepareCommunicationWindow lays out a text log with an input box whose Send
 * button echoes the typed text through sendButton_Click. SelectNode routes a tree selection to
 * SelectGroup, which empties and hides the device menu and toolbar, or to SelectDevice, which
 * rebuilds them from the node's tools. The node-added and node-removed handlers mirror
 * device-system changes into quabedorTree1.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Quabedor.DeviceSystem;
using Quabedor.Communication;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.HCD.Core;
using System.Xml.Serialization;

namespace Quabedor.MainGUI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region UI_Components

        /// <summary>
        /// Builds the connection-type picker for the device at currentDeviceID and, as a side
        /// effect, refreshes the cached _serialInfo, network and wireless fields and sets
        /// oldConnection. The same radio-button fields are reused on every call, so their labels,
        /// enabled state and check marks are set each time rather than created anew.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel PrepareConnectionTypeView()
        {
            System.Windows.Forms.TableLayoutPanel dialogBox = new System.Windows.Forms.TableLayoutPanel();
            this.radioBtnEthernet.Text = Globals.GetString("General_RadioButton_Ethernet");
            this.radioBtnSerial.Text = Globals.GetString("General_RadioButtonLabel_Serial");
            this.radioBtnSerial.AutoSize = true;
            this.radioBtnUSB.Text = Globals.GetString("General_RadioButton_USB");
            this.radioBtnWireless.Text = Globals.GetString("General_RadioButton_Wireless");
            this.radioBtnEthernet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioBtnSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioBtnUSB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioBtnWireless.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Layout is suspended while the grid is defined so the column and row styles and the
            // four placements are applied in one pass at ResumeLayout.
            dialogBox.SuspendLayout();
            // Column 0 is a 15-pixel indent and column 1 holds the buttons. Row 0 is a 10-pixel
            // top gap and rows 1 to 4 are 50 pixels each, giving Ethernet, Wireless, Serial and
            // USB from top to bottom.
            dialogBox.ColumnCount = 2;
            dialogBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            dialogBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            dialogBox.RowCount = 5;
            dialogBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            dialogBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            dialogBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            dialogBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            dialogBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            dialogBox.Controls.Add(this.radioBtnEthernet, 1, 1);
            dialogBox.Controls.Add(this.radioBtnWireless, 1, 2);
            dialogBox.Controls.Add(this.radioBtnSerial, 1, 3);
            dialogBox.Controls.Add(this.radioBtnUSB, 1, 4);
            dialogBox.BackColor = System.Drawing.Color.White;
            dialogBox.AutoSize = false;
            dialogBox.Padding = new System.Windows.Forms.Padding(10);
            dialogBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Docking with Fill sizes the panel to its parent once it is placed, so the 400 by 200
            // size only holds before that.
            dialogBox.Dock = DockStyle.Fill;
            dialogBox.Size = new System.Drawing.Size(400, 200);
            dialogBox.ResumeLayout();
            // Both default to 1 and keep that value unless the device's active connection is
            // serial; portNum also stays 1 if PrinterStdio throws.
            int portNum = 1;
            int commPort = 1;

            if (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo.CommType == CommType.Serial)
            {
                // The cast is guarded by the CommType check above; the comm port number is later
                // passed to ExtractSerialInfo as a string.
                commPort = (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo as SerialInfo).CommPort;

                // Any failure from PrinterStdio is swallowed, so the view still builds with the
                // default port 1.
                try
                {
                    portNum = myHcdInfo.getHcdDevice(currentDeviceID).PrinterStdio();
                }
                catch
                {
                }
            }

            // Each interface's settings are read from the device's UserConfig only when the device
            // has that interface, so a field for an absent interface keeps whatever it held before
            // this call.
            if (myHcdInfo.getHcdDevice(currentDeviceID).HasSerial)
            {
                string commPortNum = commPort.ToString();
                _serialInfo = myHcdInfo.getHcdDevice(currentDeviceID).ExtractSerialInfo(myHcdInfo.getHcdDevice(currentDeviceID).UserConfig, portNum, commPortNum);
            }

            if (myHcdInfo.getHcdDevice(currentDeviceID).HasEthernet)
            {
                _ipv4NetworkInfo = myHcdInfo.getHcdDevice(currentDeviceID).ExtractIPv4NetworkInfo(myHcdInfo.getHcdDevice(currentDeviceID).UserConfig);
                // IPv6 info is extracted only when the device reports IPv6 support, which is why
                // the address matching below checks the IPv6 fields for null before using them.
                if (myHcdInfo.getHcdDevice(currentDeviceID).HasEthernetIPv6)
                {
                    _ipv6NetworkInfo = myHcdInfo.getHcdDevice(currentDeviceID).ExtractIPv6NetworkInfo(myHcdInfo.getHcdDevice(currentDeviceID).UserConfig);
                }

            }

            if (myHcdInfo.getHcdDevice(currentDeviceID).HasWireless)
            {
                _ipv4WirelessInfo = myHcdInfo.getHcdDevice(currentDeviceID).ExtractIPv4WirelessInfo(myHcdInfo.getHcdDevice(currentDeviceID).UserConfig);
                if (myHcdInfo.getHcdDevice(currentDeviceID).HasWirelessIPv6)
                {
                    _ipv6WirelessInfo = myHcdInfo.getHcdDevice(currentDeviceID).ExtractIPv6WirelessInfo(myHcdInfo.getHcdDevice(currentDeviceID).UserConfig);
                }

            }



            if (myHcdInfo.getHcdDevice(currentDeviceID) != null)
            {
                // Enabled state mirrors the device's capabilities, so a radio button for a missing
                // interface is greyed out; the USB button's enabled state is not changed here.
                if (myHcdInfo.getHcdDevice(currentDeviceID).HasSerial)
                {
                    this.radioBtnSerial.Enabled = true;
                }
                else
                {
                    this.radioBtnSerial.Enabled = false;
                }

                if (myHcdInfo.getHcdDevice(currentDeviceID).HasEthernet)
                {
                    this.radioBtnEthernet.Enabled = true;
                }
                else
                {
                    this.radioBtnEthernet.Enabled = false;
                }

                if (myHcdInfo.getHcdDevice(currentDeviceID).HasWireless)
                {
                    this.radioBtnWireless.Enabled = true;
                }
                else
                {
                    this.radioBtnWireless.Enabled = false;
                }

                // Determine if the communication type its use Serial, Ethernet or Wireless
                if (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo.CommType == CommType.Serial)
                {
                    // oldConnection stores a label for the starting connection: Serial, USB, or
                    // one of EthernetIPv4, EthernetIPv6, WirelessIPv4 and WirelessIPv6.
                    this.radioBtnEthernet.Checked = false;
                    this.radioBtnWireless.Checked = false;
                    this.radioBtnSerial.Checked = true;
                    this.radioBtnUSB.Checked = false;
                    oldConnection = "Serial";
                }
                else if (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo.CommType == CommType.USB)
                {
                    this.radioBtnEthernet.Checked = false;
                    this.radioBtnWireless.Checked = false;
                    this.radioBtnSerial.Checked = false;
                    this.radioBtnUSB.Checked = true;
                    oldConnection = "USB";
                }
                else if (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo.CommType == CommType.Network)
                {
                    // Ethernet is checked first as the default for a network connection; the
                    // branches below may move the check to Wireless once the connection's address
                    // is matched to an interface.
                    this.radioBtnEthernet.Checked = true;
                    this.radioBtnWireless.Checked = false;
                    this.radioBtnSerial.Checked = false;
                    this.radioBtnUSB.Checked = false;

                    // With both interfaces present, the connection's IP address decides the
                    // interface: Ethernet is tried against its IPv4 and then its IPv6 address,
                    // then Wireless the same way. If neither matches, Ethernet stays checked and
                    // oldConnection keeps its earlier value.
                    if (myHcdInfo.getHcdDevice(currentDeviceID).HasEthernet && myHcdInfo.getHcdDevice(currentDeviceID).HasWireless)
                    {
                        if ((_ipv4NetworkInfo.IPAddress == (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo as NetworkInfo).IPAddress)
                            || (_ipv6NetworkInfo != null && _ipv6NetworkInfo.IPAddress == (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo as NetworkInfo).IPAddress))
                        {
                            this.radioBtnEthernet.Checked = true;

                            // This test compares the Ethernet IPv4 address with the device's own
                            // IPAddress property rather than with ConnectionInfo; when they
                            // differ, the link is labelled EthernetIPv6.
                            if (_ipv4NetworkInfo.IPAddress == myHcdInfo.getHcdDevice(currentDeviceID).IPAddress)
                            {
                                oldConnection = "EthernetIPv4";
                            }
                            else
                            {
                                oldConnection = "EthernetIPv6";
                            }

                        }
                        else if ((_ipv4WirelessInfo.IPAddress == (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo as NetworkInfo).IPAddress)
                                 || (_ipv6WirelessInfo != null && _ipv6WirelessInfo.IPAddress == (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo as NetworkInfo).IPAddress))
                        {
                            this.radioBtnWireless.Checked = true;

                            // Example: if the connection IP equals the wireless IPv6 address but
                            // not the wireless IPv4 one, the outer test passes through its second
                            // clause and this test fails, giving WirelessIPv6.
                            if (_ipv4WirelessInfo.IPAddress == (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo as NetworkInfo).IPAddress)
                            {
                                oldConnection = "WirelessIPv4";
                            }
                            else
                            {
                                oldConnection = "WirelessIPv6";
                            }

                        }

                    }
                    else if (myHcdInfo.getHcdDevice(currentDeviceID).HasEthernet && (!myHcdInfo.getHcdDevice(currentDeviceID).HasWireless))
                    {
                        this.radioBtnEthernet.Checked = true;

                        // With only Ethernet present, no address match is needed to pick the
                        // interface; any IP other than the IPv4 one is labelled EthernetIPv6
                        // without consulting _ipv6NetworkInfo.
                        if (_ipv4NetworkInfo.IPAddress == (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo as NetworkInfo).IPAddress)
                        {
                            oldConnection = "EthernetIPv4";
                        }
                        else
                        {
                            oldConnection = "EthernetIPv6";
                        }

                    }
                    else if ((!myHcdInfo.getHcdDevice(currentDeviceID).HasEthernet) && myHcdInfo.getHcdDevice(currentDeviceID).HasWireless)
                    {
                        this.radioBtnWireless.Checked = true;

                        // The same rule applies to a wireless-only device: an address that is not
                        // the wireless IPv4 one is recorded as WirelessIPv6.
                        if (_ipv4WirelessInfo.IPAddress == (myHcdInfo.getHcdDevice(currentDeviceID).ConnectionInfo as NetworkInfo).IPAddress)
                        {
                            oldConnection = "WirelessIPv4";
                        }
                        else
                        {
                            oldConnection = "WirelessIPv6";
                        }

                    }

                }

            }

            return dialogBox;

        }


        /// <summary>
        /// Lays out the message log and input row in a new bordered panel. commWindow and
        /// messageBox are form fields, so adding them here moves them out of any earlier parent;
        /// the Send button is new on each call and gets its own Click handler.
        /// </summary>
        private System.Windows.Forms.Panel PrepareCommunicationWindow()
        {
            System.Windows.Forms.Panel commPanel = new System.Windows.Forms.Panel();

            commPanel.AutoSize = true;
            commPanel.BorderStyle = BorderStyle.FixedSingle;

            commWindow.Location = new Point(6, 6);
            commWindow.Size = new Size(581, 418);
            // The log is disabled, so the user cannot type into it; its text only changes through
            // sendButton_Click.
            commWindow.Enabled = false;
            commWindow.Multiline = true;

            commWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));

            // The input box sits below the 418-pixel log (6 + 418 = 424, plus a 7-pixel gap gives
            // 431). Its 500-pixel width leaves room for the Send button at x 512 on the same row.
            messageBox.Size = new Size(500, 20);
            messageBox.Location = new Point(6, 431);
            messageBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));

            Button sendButton = new Button();
            sendButton.Location = new Point(512, 431);
            sendButton.Text = "Send";
            sendButton.Click += new EventHandler(this.sendButton_Click);

            commPanel.BorderStyle = BorderStyle.FixedSingle;
            // AutoSize is on, so this 540 by 30 size is only a starting size; the panel grows to
            // enclose its three children.
            commPanel.Size = new Size(540, 30);
            commPanel.AutoSize = true;
            commPanel.Controls.Add(commWindow);
            commPanel.Controls.Add(messageBox);
            commPanel.Controls.Add(sendButton);

            return commPanel;

        }

        /// <summary>
        /// Adds the text of messageBox to the end of commWindow, coloured red.
        /// </summary>
        private void sendButton_Click(object sender, System.EventArgs e)
        {

            // On an empty log the message is appended as is, with no leading line break.
            if (commWindow.Text == "")
            {
                this.commWindow.SelectionStart = this.commWindow.TextLength;
                this.commWindow.SelectionLength = 0;
                this.commWindow.SelectionColor = System.Drawing.Color.Red;
                this.commWindow.AppendText(messageBox.Text);
            }
            else
            {
                // Otherwise the existing text is saved, the log is cleared and the saved text is
                // appended back with the selection colour set to blue. The caret then moves to the
                // end, and the message is inserted in red on a new line through SelectedText.
                string oldText = this.commWindow.Text;

                this.commWindow.SelectionStart = this.commWindow.TextLength;
                this.commWindow.SelectionLength = 0;
                this.commWindow.SelectionColor = System.Drawing.Color.Blue;
                this.commWindow.Clear();
                this.commWindow.AppendText(oldText);

                this.commWindow.SelectionStart = this.commWindow.TextLength;
                this.commWindow.SelectionLength = 0;
                this.commWindow.SelectionColor = System.Drawing.Color.Red;
                this.commWindow.SelectedText = Environment.NewLine + messageBox.Text;
                this.commWindow.AppendText(this.commWindow.SelectedText);
            }
        }

        //Select a child, display the context menu using a shared context menu
        private void SelectNode(object node)
        {
            // Any object that is neither a DeviceNode nor a DeviceGroupNode is ignored, leaving
            // the menus unchanged.
            if (node is DeviceNode)
                SelectDevice((DeviceNode)node);
            else if (node is DeviceGroupNode)
                SelectGroup((DeviceGroupNode)node);
        }

        /// <summary>
        /// Selecting a group hides the device popup in the main menu, empties it and the
        /// DeviceTools bar, hides that bar and blanks the status bar text.
        /// </summary>
        private void SelectGroup(DeviceGroupNode group)
        {
            try
            {
                // BeginUpdate is paired with EndUpdate in finally, so the toolbar manager resumes
                // painting even when a lookup or cast throws; the exception is rethrown unchanged.
                this.ultraToolbarsManager1.BeginUpdate();

                // The popup is reached through the mainMenu toolbar's instance, so its visibility
                // is changed only for that placement.
                UltraToolbar tool = this.ultraToolbarsManager1.Toolbars["mainMenu"];
                PopupMenuTool menu = (PopupMenuTool)tool.Tools["popDevice"];
                menu.InstanceProps.Visible = DefaultableBoolean.False;
                menu.Tools.Clear();

                //Update buttons
                UltraToolbar deviceBar = this.ultraToolbarsManager1.Toolbars["DeviceTools"];
                deviceBar.Tools.Clear();
                deviceBar.Visible = false;

                //Remove comm status
                this.ultraStatusBar1.Text = "";
            }
            catch
            {
                throw;
            }
            finally
            {
                this.ultraToolbarsManager1.EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds the device popup menu and the DeviceTools bar from the node's tools. It then
        /// adds export, import and multi-printer entries where the device allows them, and shows
        /// the device status.
        /// </summary>
        private void SelectDevice(DeviceNode deviceNode)
        {
            try
            {
                this.ultraToolbarsManager1.BeginUpdate();

                // Here the popup is taken from the manager's root tools, so clearing it empties
                // the menu's item list; visibility is then switched on through the mainMenu
                // instance.
                PopupMenuTool menu = (PopupMenuTool)this.ultraToolbarsManager1.Tools["popDevice"];
                menu.Tools.Clear();

                //Create buttons
                UltraToolbar deviceBar = this.ultraToolbarsManager1.Toolbars["DeviceTools"];
                deviceBar.Tools.Clear();
                deviceBar.Visible = true;

                UltraToolbar tool = this.ultraToolbarsManager1.Toolbars["mainMenu"];
                PopupMenuTool theMenu = (PopupMenuTool)tool.Tools["popDevice"];
                theMenu.InstanceProps.Visible = DefaultableBoolean.True;


                // For each device tool, a root ButtonTool keyed by the tool's Id is registered
                // first, because AddTool on a menu or toolbar places an instance of an existing
                // root tool by that key.
                foreach (Tool deviceTool in deviceNode.Tools)
                {
                    ButtonTool bt = null;
                    ButtonTool bt2 = null;
                    ButtonTool bt3 = null;

                    //Remove first so we don't cause "Tool with the name already exists in the collection" exceptions.
                    if (this.ultraToolbarsManager1.Tools.Exists(deviceTool.Id))
                    {
                        // An old root tool with the same key, left from a previous selection, is
                        // removed and disposed before the new one is added.
                        ToolBase b = this.ultraToolbarsManager1.Tools[deviceTool.Id];
                        this.ultraToolbarsManager1.Tools.Remove(b);
                        b.Dispose();
                    }

                    //Add to tools
                    bt = new ButtonTool(deviceTool.Id);
                    this.ultraToolbarsManager1.Tools.Add(bt);
                    // Every root button routes its clicks to bt_ToolClick; the Tag set on each
                    // instance carries the tool or node that the click acts on.
                    bt.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.bt_ToolClick);

                    bt2 = (ButtonTool)menu.Tools.AddTool(deviceTool.Id);

                    bt2.InstanceProps.Caption = deviceTool.Text;
                    try
                    {
                        // Only DeviceTool and FirmwareWizardTool entries get an icon, with pure
                        // black pixels made transparent. If an icon cannot be loaded it is
                        // skipped, and the entry keeps only its caption.
                        if ((deviceTool is DeviceTool) || (deviceTool is FirmwareWizardTool))
                        {
                            Bitmap icon = deviceTool.Icons[IconSize.SmallSilver].ToBitmap();
                            icon.MakeTransparent(System.Drawing.Color.FromArgb(0, 0, 0));
                            bt2.InstanceProps.AppearancesSmall.Appearance.Image = icon;
                        }
                    }
                    catch
                    {
                    }

                    bt2.InstanceProps.Tag = deviceTool;

                    if ((deviceTool is DeviceTool) || (deviceTool is FirmwareWizardTool))
                    {
                        // The same two kinds of tool also appear on the DeviceTools bar with both
                        // large and small icons, so the bar can show either size; other tools
                        // appear only in the menu.
                        bt3 = (ButtonTool)deviceBar.Tools.AddTool(deviceTool.Id);
                        try
                        {
                            Bitmap bitmap = deviceTool.Icons[IconSize.LargeSilver].ToBitmap();
                            bitmap.MakeTransparent(System.Drawing.Color.FromArgb(0, 0, 0));

                            Bitmap bitmap2 = deviceTool.Icons[IconSize.SmallSilver].ToBitmap();
                            bitmap2.MakeTransparent(System.Drawing.Color.FromArgb(0, 0, 0));

                            bt3.InstanceProps.AppearancesSmall.Appearance.Image = bitmap2;
                            bt3.InstanceProps.AppearancesLarge.Appearance.Image = bitmap;
                        }
                        catch (Exception)
                        {
                        }

                        bt3.InstanceProps.Caption = deviceTool.Text;
                        bt3.InstanceProps.Tag = deviceTool;
                    }
                }

                //Create more buttons
                try
                {
                    // Export and import are offered only when the device can export, and their
                    // entries carry the DeviceNode as Tag instead of a tool.
                    if (deviceNode.Device.CanExport())
                    {
                        ButtonTool bt = null;
                        ButtonTool bt2 = null;

                        //Export
                        if (this.ultraToolbarsManager1.Tools.Exists("exportTool"))
                        {
                            ToolBase b = this.ultraToolbarsManager1.Tools["exportTool"];
                            this.ultraToolbarsManager1.Tools.Remove(b);
                            b.Dispose();
                        }

                        bt = new ButtonTool("exportTool");
                        this.ultraToolbarsManager1.Tools.Add(bt);
                        bt.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.bt_ToolClick);

                        bt2 = (ButtonTool)menu.Tools.AddTool("exportTool");
                        bt2.InstanceProps.Caption = Globals.GetString("MainPage_Menu_Export");
                        bt2.InstanceProps.Tag = deviceNode;

                        //Import
                        if (this.ultraToolbarsManager1.Tools.Exists("importTool"))
                        {
                            ToolBase b = this.ultraToolbarsManager1.Tools["importTool"];
                            this.ultraToolbarsManager1.Tools.Remove(b);
                            b.Dispose();
                        }

                        bt = new ButtonTool("importTool");
                        this.ultraToolbarsManager1.Tools.Add(bt);
                        bt.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.bt_ToolClick);

                        bt2 = (ButtonTool)menu.Tools.AddTool("importTool");
                        bt2.InstanceProps.Caption = Globals.GetString("MainPage_Menu_Import");
                        bt2.InstanceProps.Tag = deviceNode;
                    }

                    // PR2 and PR3 models get no multi-printer configuration menu, nor does a
                    // plug-in printer: the configuration is made of an HCD printer's settings.
                    if ((deviceNode.Device.Model != MainForm.PrinterModel_PR2) && (deviceNode.Device.Model != MainForm.PrinterModel_PR3) && deviceNode.Device.InnerDevice is Quabedor.HCD.Core.Device.HcdDevice)
                    {
                        //Multi-Printer Configuration
                        if (this.ultraToolbarsManager1.Tools.Exists("MultiPrinterConfig"))
                        {
                            ToolBase b = this.ultraToolbarsManager1.Tools["MultiPrinterConfig"];
                            this.ultraToolbarsManager1.Tools.Remove(b);
                            b.Dispose();
                        }

                        //Create a new popup menu base entry:
                        PopupMenuTool pt = new PopupMenuTool("MultiPrinterConfig");
                        this.ultraToolbarsManager1.Tools.Add(pt);

                        pt = (PopupMenuTool)menu.Tools.AddTool("MultiPrinterConfig");
                        pt.InstanceProps.Caption = Globals.GetString("MainPage_Menu_MultiPrinterConfig");
                        pt.InstanceProps.Tag = deviceNode;

                        //Create a new child entry:
                        ButtonTool bt = null;

                        if (this.ultraToolbarsManager1.Tools.Exists("mpcSetupTool"))
                        {
                            ToolBase b = this.ultraToolbarsManager1.Tools["mpcSetupTool"];
                            this.ultraToolbarsManager1.Tools.Remove(b);
                            b.Dispose();
                        }

                        bt = new ButtonTool("mpcSetupTool");
                        this.ultraToolbarsManager1.Tools.Add(bt);
                        bt.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.bt_ToolClick);

                        // The child instances Setup, Edit and Export each carry the DeviceNode as
                        // Tag, under the root keys mpcSetupTool, mpcEditTool and mpcExportTool.
                        bt = (ButtonTool)pt.Tools.AddTool("mpcSetupTool");
                        bt.InstanceProps.Caption = Globals.GetString("General_String_Setup");
                        bt.InstanceProps.Tag = deviceNode;

                        //Create a new child entry:
                        ButtonTool bt2 = null;

                        if (this.ultraToolbarsManager1.Tools.Exists("mpcEditTool"))
                        {
                            ToolBase b = this.ultraToolbarsManager1.Tools["mpcEditTool"];
                            this.ultraToolbarsManager1.Tools.Remove(b);
                            b.Dispose();
                        }

                        bt2 = new ButtonTool("mpcEditTool");
                        this.ultraToolbarsManager1.Tools.Add(bt2);
                        bt2.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.bt_ToolClick);

                        bt2 = (ButtonTool)pt.Tools.AddTool("mpcEditTool");
                        bt2.InstanceProps.Caption = Globals.GetString("MainPage_Menu_Edit");
                        bt2.InstanceProps.Tag = deviceNode;

                        //Create a new child entry:
                        ButtonTool bt3 = null;

                        if (this.ultraToolbarsManager1.Tools.Exists("mpcExportTool"))
                        {
                            ToolBase b = this.ultraToolbarsManager1.Tools["mpcExportTool"];
                            this.ultraToolbarsManager1.Tools.Remove(b);
                            b.Dispose();
                        }

                        bt3 = new ButtonTool("mpcExportTool");
                        this.ultraToolbarsManager1.Tools.Add(bt3);
                        bt3.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.bt_ToolClick);

                        bt3 = (ButtonTool)pt.Tools.AddTool("mpcExportTool");
                        bt3.InstanceProps.Caption = Globals.GetString("MainPage_Menu_Export");
                        bt3.InstanceProps.Tag = deviceNode;
                    }

                    //End Of Multi Printer Configuration

                    //Device information
                    this.ultraStatusBar1.Text = deviceNode.Device.Status;
                }
                catch (Exception)
                {
                    // The exception is rethrown unchanged, and the outer finally still ends the
                    // toolbar update.
                    throw;
                }
            }
            finally
            {
                this.ultraToolbarsManager1.EndUpdate();
            }
        }


        /// <summary>
        /// When raised off the UI thread, the handler calls itself through Invoke with the same
        /// sender and arguments, blocking until the UI thread has run it. On that second pass
        /// InvokeRequired is false, so the tree is updated.
        /// </summary>
        private void DeviceSystem_OnNodeAdded(object sender, Quabedor.DeviceSystem.NodeAddedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                MainForm.DeviceSystem_OnNodeAddedDelegate d = new MainForm.DeviceSystem_OnNodeAddedDelegate(this.DeviceSystem_OnNodeAdded);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                try
                {
                    // A DeviceNode is added with AddSelect and a DeviceGroupNode with
                    // AddSelectEdit; other node kinds are ignored. ResumeLayout(true) in finally
                    // restores layout even if the tree throws.
                    this.SuspendLayout();

                    //Information has been added to the core, reflect that in the UI...
                    if (e.Node is DeviceNode)
                    {
                        this.quabedorTree1.AddSelect(e.Node);
                    }
                    else if (e.Node is DeviceGroupNode)
                    {
                        this.quabedorTree1.AddSelectEdit(e.Node);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.ResumeLayout(true);
                }
            }
        }

        private void DeviceSystem_OnNodeRemoved(object sender, Quabedor.DeviceSystem.NodeRemovedEventArgs e)
        {
            // Removes the node from the tree directly on the thread that raised the event, with no
            // Invoke step like the one in the add handler.
            quabedorTree1.Remove(e.Node);
        }

        #endregion
    }
}
