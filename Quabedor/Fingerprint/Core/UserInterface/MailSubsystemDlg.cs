/*
 * Dialog page for editing a device's SMTP and alert-mail settings, built on SubsystemDlgBase.
 * RelateControlAndParameters registers each editor and the DHCP/manual option set against a
 * parameter of the device's user configuration. The option set decides whether the SMTP address
 * and port editors can be edited. The send button reads the stored configuration parameters and
 * passes them to the device's test-mail call, turning any exception into an informational message.
 */
namespace Quabedor.Fingerprint.Core.UserInterface
{
	///	<summary>
	///	E-mail Dialog
	///	</summary>
	public class MailSubsystemDlg : SubsystemDlgBase
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton ultraButton6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SmtpPort;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor SmtpAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor AlertMailToAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor AlertMailFromAddress;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet SmtpFromDhcp;
		private Infragistics.Win.Misc.UltraButton btnSendMail;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;

		///	<summary>
		///	Constructor
		///	</summary>
		public MailSubsystemDlg() 
		{
			InitializeComponent();
		}

		///	<summary>
		///	Constructor
		///	</summary>
		///	<param name="device"></param>
		///	<param name="title"></param>
		public MailSubsystemDlg(Quabedor.Shared.IDevice device, string title) : base(device, title)
		{
			InitializeComponent();
			// Runs after InitializeComponent has appended this dialog's mail tab, then drops
			// whatever tab sits at index 0, so the remaining tabs shift down by one; the
			// parameterless constructor keeps every tab.
			TabControl.Tabs.RemoveAt(0);
		}

		/// <summary>
		/// The designer container is disposed only on an explicit dispose (disposing true), and the
		/// base class always gets the call afterwards.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailSubsystemDlg));
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.btnSendMail = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.SmtpAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.SmtpPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.SmtpFromDhcp = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
			this.AlertMailToAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.AlertMailFromAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SmtpAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtpPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtpFromDhcp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AlertMailToAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AlertMailFromAddress)).BeginInit();
			this.SuspendLayout();
			// 
			// TabControl
			// 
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
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.btnSendMail);
			this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox1);
			this.ultraTabPageControl3.Controls.Add(this.ultraButton6);
			this.ultraTabPageControl3.Controls.Add(this.AlertMailToAddress);
			this.ultraTabPageControl3.Controls.Add(this.AlertMailFromAddress);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel4);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel3);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel5);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			// 
			// btnSendMail
			// 
            resources.ApplyResources(this.btnSendMail, "btnSendMail");
			this.btnSendMail.Name = "btnSendMail";
			this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraGroupBox1.Controls.Add(this.SmtpAddress);
			this.ultraGroupBox1.Controls.Add(this.SmtpPort);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
			this.ultraGroupBox1.Controls.Add(this.SmtpFromDhcp);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			// 
			// SmtpAddress
			// 
            resources.ApplyResources(this.SmtpAddress, "SmtpAddress");
			this.SmtpAddress.Name = "SmtpAddress";
			// 
			// SmtpPort
			// 
            resources.ApplyResources(this.SmtpPort, "SmtpPort");
			this.SmtpPort.Name = "SmtpPort";
			// 
			// ultraLabel1
			// 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// ultraLabel2
			// 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// SmtpFromDhcp
			// 
			this.SmtpFromDhcp.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			valueListItem1.DataValue = "dhcp";
            resources.ApplyResources(valueListItem1, "valueListItem1");
			valueListItem2.DataValue = "manual";
            resources.ApplyResources(valueListItem2, "valueListItem2");
			this.SmtpFromDhcp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.SmtpFromDhcp.ItemSpacingVertical = 3;
            resources.ApplyResources(this.SmtpFromDhcp, "SmtpFromDhcp");
			this.SmtpFromDhcp.Name = "SmtpFromDhcp";
			this.SmtpFromDhcp.ValueChanged += new System.EventHandler(this.SmtpFromDhcp_ValueChanged);
			// 
			// ultraButton6
            // 
			this.ultraButton6.CausesValidation = false;
            resources.ApplyResources(this.ultraButton6, "ultraButton6");
			this.ultraButton6.Name = "ultraButton6";
			this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
			// 
			// AlertMailToAddress
			// 
            resources.ApplyResources(this.AlertMailToAddress, "AlertMailToAddress");
			this.AlertMailToAddress.Name = "AlertMailToAddress";
			// 
			// AlertMailFromAddress
			// 
            resources.ApplyResources(this.AlertMailFromAddress, "AlertMailFromAddress");
			this.AlertMailFromAddress.Name = "AlertMailFromAddress";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			// 
			// MailSubsystemDlg
			// 
            resources.ApplyResources(this, "$this");
			this.Name = "MailSubsystemDlg";
			this.Load += new System.EventHandler(this.MailSubsystemDlg_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MailSubsystemDlg_Closing);
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SmtpAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtpPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtpFromDhcp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AlertMailToAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AlertMailFromAddress)).EndInit();
			this.ResumeLayout(false);
		}

		#region Event Handlers

		/// <summary>
		/// Decided once at load: the test-mail button stays disabled while the current connection
		/// type is Disconnected and is not re-evaluated later.
		/// </summary>
		private void MailSubsystemDlg_Load(object sender, System.EventArgs e)
		{
			// Test mail is unavailable without a connection.
			btnSendMail.Enabled = this._device.CurrentConnection.CommType != Quabedor.Shared.CommType.Disconnected;
		}

		private void MailSubsystemDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		#endregion

		#region Data Binding

		///	<summary>
		///	Relates controls to parameters
		///	</summary>
        protected override void RelateControlAndParameters()
        {
            // The cast throws InvalidCastException if the dialog was built with a device that is
            // not an FpDevice.
            Quabedor.Fingerprint.Core.Configuration.Configset configuration = ((Quabedor.Fingerprint.Core.Device.FpDevice)this._device).UserConfig;

            // General Tab
            _relations.Add(SmtpAddress, configuration.Parameters.SmtpAddress);
            _relations.Add(SmtpPort, configuration.Parameters.SmtpPort);
            _relations.Add(AlertMailFromAddress, configuration.Parameters.AlertMailFromAddress);
            _relations.Add(AlertMailToAddress, configuration.Parameters.AlertMailToAddress);
            _relations.Add(SmtpFromDhcp, configuration.Parameters.SmtpFromDhcp);
        }

		///	<summary>
		///	Configuration State EventHandler
		///	</summary>
		private void _device_CanAcceptChanged()
		{
			// The device is cast to IDialog, so it must implement that interface for this handler
			// to run without an exception.
			this.AcceptButton.Enabled = ((IDialog)this._device).CanAccept();
		}

		///	<summary>
		///	ApplyState State EventHandler
		///	</summary>
		private void _device_CanApplyChanged()
		{
			this.ApplyButton.Enabled = ((IDialog)this._device).CanApply();
			// Applicability changes also refresh the general information, which currently does
			// nothing.
			UpdateGeneralInfo();
		}

		///	<summary>
		///	Tab Changed event handler
		///	</summary>
		private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			// Only selecting the tab at index 0 triggers the refresh.
			if (e.Tab.Index == 0)
			{
				UpdateGeneralInfo();
			}
		}

		///	<summary>
		///	Update general information
		///	</summary>
		private void UpdateGeneralInfo()
		{
		}

		private void btnSendMail_Click(object sender, System.EventArgs e)
		{
			Quabedor.Fingerprint.Core.Device.FpDevice device = (Quabedor.Fingerprint.Core.Device.FpDevice)this._device;
			try
			{
				// The first argument is the stored mode value ("dhcp" or "manual" from the option
				// set's items), followed by the address, port, and the from and to addresses, each
				// cast to string.
				device.SendTestMail((string)device.UserConfig.Parameters.SmtpFromDhcp,
					(string)device.UserConfig.Parameters.SmtpAddress, (string)device.UserConfig.Parameters.SmtpPort,
					(string)device.UserConfig.Parameters.AlertMailFromAddress, (string)device.UserConfig.Parameters.AlertMailToAddress);
			}
			catch (System.Exception err)
			{
                // Any failure, including a failed cast above, is reported as an OK-only
                // information message through the device instead of propagating.
                device.OnMessage(this, new Quabedor.Shared.MessageEventArgs(err.Message, "Message",
                    Quabedor.Shared.MessageEventArgs.Buttons.OK,
                    Quabedor.Shared.MessageEventArgs.DefaultButtons.Button1, 
                    Quabedor.Shared.MessageEventArgs.Icons.Information ));
			}
		}

        private void SmtpFromDhcp_ValueChanged(object sender, System.EventArgs e)
        {
            // Index 1 is the second item added, "manual", so the address and port are editable
            // only in manual mode; index 0 ("dhcp") or any other index disables them.
            this.SmtpAddress.Enabled = this.SmtpFromDhcp.CheckedIndex == 1 ? true : false;
            this.SmtpPort.Enabled = this.SmtpFromDhcp.CheckedIndex == 1 ? true : false;
        }

		/// <summary>
		/// CausesValidation is false on this button, so clicking it does not validate the focused
		/// editor before forwarding to the base factory-default handler.
		/// </summary>
		private void ultraButton6_Click(object sender, System.EventArgs e)
		{
            FactoryDefault_Click(sender, e);
		}
		#endregion
    }
}
