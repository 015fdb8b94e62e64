/*
 * A Windows Forms dialog for editing a device's mail alert settings: SMTP server address and port,
 * sender and recipient addresses, and message subject. It extends SubsystemDlgBase with one extra
 * tab page of text editors. RelateControlAndParameters pairs each editor with a parameter of the
 * device's user configuration through the inherited _relations collection. The factory-default
 * button hands its click to the base class handler.
 */
using System;
using System.Collections.Generic;
using Quabedor.Shared;
using System.Windows.Forms;
using Quabedor.PrireVex.Core.Device;

namespace Quabedor.PrireVex.Core.UserInterface
{
    public class MailSubsystemDlg : SubsystemDlgBase
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton FactoryDefaultButton;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SmtpPort;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SmtpAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor AlertMailToAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor AlertMailFromAddress;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Subject;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;

        public MailSubsystemDlg()
        {
            InitializeComponent();
        }

        public MailSubsystemDlg(IDevice device, string title)
            : base(device, title)
        {
            InitializeComponent();
            // The mail tab is appended during InitializeComponent, so this removes whichever tab
            // is first at that point; the parameterless constructor keeps every tab.
            this.TabControl.Tabs.RemoveAt(0);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the mail tab, its labels and editors, applies localized resources and wires the
        /// event handlers, with layout suspended until all of it is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(Quabedor.PrireVex.Core.UserInterface.MailSubsystemDlg));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Subject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.SmtpAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.SmtpPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.AlertMailToAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.AlertMailFromAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Subject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtpAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertMailToAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertMailFromAddress)).BeginInit();
            this.SuspendLayout();
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            resources.ApplyResources(this.AcceptButton, "AcceptButton");
            resources.ApplyResources(this.ApplyButton, "ApplyButton");
            resources.ApplyResources(this.DiscardButton, "DiscardButton");
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            resources.ApplyResources(this.BackButton, "BackButton");
            this.ultraTabPageControl3.Controls.Add(this.Subject);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl3.Controls.Add(this.SmtpAddress);
            this.ultraTabPageControl3.Controls.Add(this.SmtpPort);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl3.Controls.Add(this.FactoryDefaultButton);
            this.ultraTabPageControl3.Controls.Add(this.AlertMailToAddress);
            this.ultraTabPageControl3.Controls.Add(this.AlertMailFromAddress);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel3);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            resources.ApplyResources(this.Subject, "Subject");
            this.Subject.MaxLength = 78;
            this.Subject.Name = "Subject";
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel5.Name = "ultraLabel5";
            resources.ApplyResources(this.SmtpAddress, "SmtpAddress");
            this.SmtpAddress.Name = "SmtpAddress";
            resources.ApplyResources(this.SmtpPort, "SmtpPort");
            this.SmtpPort.Name = "SmtpPort";
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Name = "ultraLabel1";
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel2.Name = "ultraLabel2";
            this.FactoryDefaultButton.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultButton, "FactoryDefaultButton");
            this.FactoryDefaultButton.Name = "FactoryDefaultButton";
            this.FactoryDefaultButton.Click += new System.EventHandler(this.FactoryDefaultButton_Click);
            resources.ApplyResources(this.AlertMailToAddress, "AlertMailToAddress");
            this.AlertMailToAddress.Name = "AlertMailToAddress";
            resources.ApplyResources(this.AlertMailFromAddress, "AlertMailFromAddress");
            this.AlertMailFromAddress.Name = "AlertMailFromAddress";
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            resources.ApplyResources(this, "$this");
            this.Name = "MailSubsystemDlg";
            this.Load += new System.EventHandler(this.MailSubsystemDlg_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MailSubsystemDlg_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Subject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtpAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertMailToAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertMailFromAddress)).EndInit();
            this.ResumeLayout(false);

        }

        private void MailSubsystemDlg_Load(object sender, EventArgs e)
        {
        }

        private void MailSubsystemDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// The subject editor maps to the SmtpSubject parameter; the other four editors map to
        /// parameters of the same name.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            // This cast throws InvalidCastException unless the device is an DALDEBEXDevice.
            Configuration.Configset config = ((DALDEBEXDevice)_device).UserConfig;
            _relations.Add(SmtpAddress, config.Parameters.SmtpAddress);
            _relations.Add(SmtpPort, config.Parameters.SmtpPort);
            _relations.Add(AlertMailFromAddress, config.Parameters.AlertMailFromAddress);
            _relations.Add(AlertMailToAddress, config.Parameters.AlertMailToAddress);
            _relations.Add(Subject, config.Parameters.SmtpSubject);
        }

        void _device_CanAcceptChanged()
        {
            AcceptButton.Enabled = ((IDialog)_device).CanAccept();
        }

        void _device_CanApplyChanged()
        {
            // Apply state is re-read from the device, which must also implement IDialog, before
            // general info is refreshed.
            ApplyButton.Enabled = ((IDialog)_device).CanApply();
            UpdateGeneralInfo();
        }

        private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Only selecting the first tab refreshes general info; other tabs do nothing here.
            if (e.Tab.Index == 0)
                UpdateGeneralInfo();
        }

        private void UpdateGeneralInfo()
        {
        }

        private void FactoryDefaultButton_Click(object sender, EventArgs e)
        {
            // The button has CausesValidation off, so the focused editor is not validated before
            // this runs.
            this.FactoryDefault_Click(sender, e);
        }
    }
}
