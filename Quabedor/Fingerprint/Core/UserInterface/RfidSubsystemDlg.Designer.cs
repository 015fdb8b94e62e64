namespace Quabedor.Fingerprint.Core.UserInterface
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Quabedor.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.Misc;
    using Quabedor.Fingerprint.Core.Device;
    using Quabedor.Fingerprint.Core.Configuration;
    using Infragistics.Win.UltraWinEditors;

    public class RfidSubsystemDlg : SubsystemDlgBase
    {


        public RfidSubsystemDlg()
        {
            InitializeComponent();
        }

        public RfidSubsystemDlg(IDevice device, string title)
            : base(device, title)
        {
            InitializeComponent();

            this.TabControl.Tabs.RemoveAt(0);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraButton ultraButton6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor RFIDVoidText;
        private System.Windows.Forms.ComboBox RFIDActive;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor RFIDTagAdjust;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor RFIDRetries;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor RFIDFieldStrength;

    
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RfidSubsystemDlg));
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.RFIDVoidText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.RFIDActive = new System.Windows.Forms.ComboBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.RFIDTagAdjust = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.RFIDRetries = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.RFIDFieldStrength = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RFIDVoidText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFIDTagAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFIDRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFIDFieldStrength)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            // 
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.RFIDFieldStrength);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl3.Controls.Add(this.RFIDVoidText);
            this.ultraTabPageControl3.Controls.Add(this.RFIDActive);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl3.Controls.Add(this.RFIDTagAdjust);
            this.ultraTabPageControl3.Controls.Add(this.RFIDRetries);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl3.Controls.Add(this.ultraButton6);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // RFIDVoidText
            // 
            resources.ApplyResources(this.RFIDVoidText, "RFIDVoidText");
            this.RFIDVoidText.Name = "RFIDVoidText";
            this.RFIDVoidText.MaxLength = 16;
            // 
            // RFIDActive
            // 
            this.RFIDActive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.RFIDActive, "RFIDActive");
            this.RFIDActive.Items.AddRange(new object[] {
            resources.GetString("RFIDActive.Items"),
            resources.GetString("RFIDActive.Items1")});
            this.RFIDActive.Name = "RFIDActive";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // RFIDTagAdjust
            // 
            resources.ApplyResources(this.RFIDTagAdjust, "RFIDTagAdjust");
            this.RFIDTagAdjust.Name = "RFIDTagAdjust";
            // 
            // RFIDRetries
            // 
            resources.ApplyResources(this.RFIDRetries, "RFIDRetries");
            this.RFIDRetries.Name = "RFIDRetries";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraButton6
            // 
            this.ultraButton6.CausesValidation = false;
            resources.ApplyResources(this.ultraButton6, "ultraButton6");
            this.ultraButton6.Name = "ultraButton6";
            this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // RFIDFieldStrength
            // 
            resources.ApplyResources(this.RFIDFieldStrength, "RFIDFieldStrength");
            this.RFIDFieldStrength.Name = "RFIDFieldStrength";
            // 
            // RfidSubsystemDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "RfidSubsystemDlg";
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RFIDVoidText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFIDTagAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFIDRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RFIDFieldStrength)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    


        /// <summary>
        /// Gets the relationship of each of the editors to the data
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            Configset cs = ((FpDevice)_device).UserConfig;
            _relations.Add(this.RFIDActive, cs.Parameters.RfidEnable);
            _relations.Add(this.RFIDRetries, cs.Parameters.RfidRetries);			
            _relations.Add(this.RFIDTagAdjust, cs.Parameters.RfidTagAdjust);	
            _relations.Add(this.RFIDVoidText, cs.Parameters.RfidVoidText);
            _relations.Add(this.RFIDFieldStrength, cs.Parameters.RfidFieldStrength);
        }

        private void RFIDVoidText_ValueChanged(object sender, System.EventArgs e)
        {
        }

   

  
        private void ultraButton6_Click(object sender, System.EventArgs e)
        {
            this.FactoryDefault_Click(sender, e);
        }
    }
}
