// Joined from 038_QuabedorTALRETORIPL1000/src/UserInterface/RFIDDlg.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * A printer settings dialog that adds an RFID tab to the inherited tab control and ties four of
 * its controls to the device's user-config parameters. The base constructor gets the device and
 * title, InitializeComponent adds and lays out the tab, and RelateControlAndParameters removes the
 * page at index 0 and fills the base class's _relations list. The button restores factory values
 * only for the controls on this tab.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.UserInterface
{
    public class RFIDDlg : dlgSettingsBase2
    {
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button ultraButton6;
        private System.Windows.Forms.GroupBox manual;
        private System.Windows.Forms.TextBox RFIDVoidText;
        private System.Windows.Forms.ComboBox RFIDEnable;
        private System.Windows.Forms.Label ultraLabel4;
        private System.Windows.Forms.Label ultraLabel3;
        private System.Windows.Forms.Label ultraLabel1;
        private System.Windows.Forms.TextBox RFIDTagAdjust;
        private System.Windows.Forms.TextBox RFIDRetries;
        private System.Windows.Forms.Label ultraLabel2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds the controls without a device, so _device is not set through this constructor.
        /// </summary>
        public RFIDDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        /// <summary>
        /// The base class gets the device and title before the controls are created.
        /// </summary>
        public RFIDDlg(IIPLDevice device, string title) : base(device, title)
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ultraButton6 = new System.Windows.Forms.Button();
            this.manual = new System.Windows.Forms.GroupBox();
            this.RFIDVoidText = new System.Windows.Forms.TextBox();
            this.RFIDEnable = new System.Windows.Forms.ComboBox();
            this.ultraLabel4 = new System.Windows.Forms.Label();
            this.ultraLabel3 = new System.Windows.Forms.Label();
            this.ultraLabel1 = new System.Windows.Forms.Label();
            this.RFIDTagAdjust = new System.Windows.Forms.TextBox();
            this.RFIDRetries = new System.Windows.Forms.TextBox();
            this.ultraLabel2 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.manual.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraButton1
            // 
            this.ultraButton1.Name = "ultraButton1";
            // 
            // ultraButton2
            // 
            this.ultraButton2.Name = "ultraButton2";
            // 
            // ultraButton3
            // 
            this.ultraButton3.Name = "ultraButton3";
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ultraButton6);
            this.tabPage2.Controls.Add(this.manual);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(300, 310);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "RFID Settings";
            // 
            // ultraButton6
            // 
            this.ultraButton6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ultraButton6.Location = new System.Drawing.Point(188, 255);
            this.ultraButton6.Name = "ultraButton6";
            this.ultraButton6.Size = new System.Drawing.Size(104, 24);
            this.ultraButton6.TabIndex = 14;
            this.ultraButton6.Text = "Factory Defaults";
            this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
            // 
            // manual
            // 
            this.manual.BackColor = System.Drawing.Color.Transparent;
            this.manual.Controls.Add(this.RFIDVoidText);
            this.manual.Controls.Add(this.RFIDEnable);
            this.manual.Controls.Add(this.ultraLabel4);
            this.manual.Controls.Add(this.ultraLabel3);
            this.manual.Controls.Add(this.ultraLabel1);
            this.manual.Controls.Add(this.RFIDTagAdjust);
            this.manual.Controls.Add(this.RFIDRetries);
            this.manual.Controls.Add(this.ultraLabel2);
            this.manual.Location = new System.Drawing.Point(4, 31);
            this.manual.Name = "manual";
            this.manual.Size = new System.Drawing.Size(292, 132);
            this.manual.TabIndex = 26;
            this.manual.TabStop = false;
            // 
            // RFIDVoidText
            // 
            this.RFIDVoidText.Location = new System.Drawing.Point(120, 96);
            this.RFIDVoidText.Name = "RFIDVoidText";
            this.RFIDVoidText.TabIndex = 13;
            this.RFIDVoidText.Text = "";
            // 
            // RFIDEnable
            // 
            this.RFIDEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RFIDEnable.Items.AddRange(new object[] {
                        "ON",
                        "OFF"});
            this.RFIDEnable.Location = new System.Drawing.Point(120, 24);
            this.RFIDEnable.Name = "RFIDEnable";
            this.RFIDEnable.Size = new System.Drawing.Size(104, 21);
            this.RFIDEnable.TabIndex = 10;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Location = new System.Drawing.Point(16, 96);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel4.TabIndex = 7;
            this.ultraLabel4.Text = "Voidtext:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Location = new System.Drawing.Point(16, 72);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(43, 16);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "Retries:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 24);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(78, 16);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "RFID Enabled:";
            // 
            // RFIDTagAdjust
            // 
            this.RFIDTagAdjust.Location = new System.Drawing.Point(120, 48);
            this.RFIDTagAdjust.Name = "RFIDTagAdjust";
            this.RFIDTagAdjust.TabIndex = 11;
            this.RFIDTagAdjust.Text = "";
            // 
            // RFIDRetries
            // 
            this.RFIDRetries.Location = new System.Drawing.Point(120, 72);
            this.RFIDRetries.Name = "RFIDRetries";
            this.RFIDRetries.TabIndex = 12;
            this.RFIDRetries.Text = "";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 48);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(58, 16);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "TagAdjust:";
            // 
            // RFIDDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(326, 384);
            this.Name = "RFIDDlg";
            this.Text = "RFIDDlg";
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.manual.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected override void RelateControlAndParameters()
        {
            // The child-index calls in InitializeComponent put tabPage1 first, so this drops the
            // inherited page.
            tabControl1.TabPages.RemoveAt(0);
            _relations.Add(this.RFIDTagAdjust, _device.UserConfig.Parameters.RFIDTagAdjust );
            _relations.Add(this.RFIDRetries, _device.UserConfig.Parameters.RFIDRetries );
            _relations.Add(this.RFIDVoidText, _device.UserConfig.Parameters.RFIDVoidText );
            // The combo is a DropDownList, so only "ON" or "OFF" can be selected.
            _relations.Add(this.RFIDEnable, _device.UserConfig.Parameters.RFIDEnable );
        }


        private void ultraButton6_Click(object sender, System.EventArgs e)
        {
            // Passing tabPage2 limits the reset to this page's controls.
            SetFactoryDefault(this.tabPage2);
        }
    }
}
