using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Quabedor.Shared;

namespace Quabedor.Fingerprint.Core.UserInterface
{
    public partial class AvalancheSubsystemDlg
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (AvalancheSubsystemDlg));
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.AvalanchePassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.AvalancheAgentUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.AvalancheAgentPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.AvalancheAgentMode = new System.Windows.Forms.ComboBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton6 = new Infragistics.Win.Misc.UltraButton();
            this.AvalancheAgentAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize) (this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.AvalanchePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.AvalancheAgentUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.AvalancheAgentPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.AvalancheAgentAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {ultraTab1});
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            // 
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.AvalanchePassword);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel7);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl3.Controls.Add(this.AvalancheAgentUser);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl3.Controls.Add(this.AvalancheAgentPort);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl3.Controls.Add(this.AvalancheAgentMode);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl3.Controls.Add(this.ultraButton6);
            this.ultraTabPageControl3.Controls.Add(this.AvalancheAgentAddress);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // AvalanchePassword
            // 
            resources.ApplyResources(this.AvalanchePassword, "AvalanchePassword");
            this.AvalanchePassword.Name = "AvalanchePassword";
            this.AvalanchePassword.PasswordChar = '*';
            this.AvalanchePassword.ValueChanged += new System.EventHandler(this.DisablePasswordChars);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // AvalancheAgentUser
            // 
            resources.ApplyResources(this.AvalancheAgentUser, "AvalancheAgentUser");
            this.AvalancheAgentUser.Name = "AvalancheAgentUser";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // AvalancheAgentPort
            // 
            resources.ApplyResources(this.AvalancheAgentPort, "AvalancheAgentPort");
            this.AvalancheAgentPort.Name = "AvalancheAgentPort";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // AvalancheAgentMode
            // 
            this.AvalancheAgentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.AvalancheAgentMode, "AvalancheAgentMode");
            this.AvalancheAgentMode.Items.AddRange(new object[]
                {
                    resources.GetString("AvalancheAgentMode.Items"),
                    resources.GetString("AvalancheAgentMode.Items1"),
                    resources.GetString("AvalancheAgentMode.Items2")
                });
            this.AvalancheAgentMode.Name = "AvalancheAgentMode";
            this.AvalancheAgentMode.SelectedIndexChanged += new System.EventHandler(this.AvalancheAgentMode_SelectedIndexChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraButton6
            // 
            this.ultraButton6.CausesValidation = false;
            resources.ApplyResources(this.ultraButton6, "ultraButton6");
            this.ultraButton6.Name = "ultraButton6";
            this.ultraButton6.Click += new System.EventHandler(this.ultraButton6_Click);
            // 
            // AvalancheAgentAddress
            // 
            resources.ApplyResources(this.AvalancheAgentAddress, "AvalancheAgentAddress");
            this.AvalancheAgentAddress.Name = "AvalancheAgentAddress";
            // 
            // FpAvalancheSubsystemDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AvalancheSubsystemDlg";
            ((System.ComponentModel.ISupportInitialize) (this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.AvalanchePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.AvalancheAgentUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.AvalancheAgentPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.AvalancheAgentAddress)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraButton ultraButton6;
        private UltraTextEditor AvalancheAgentUser;
        private UltraTextEditor AvalancheAgentPort;
        private System.Windows.Forms.ComboBox AvalancheAgentMode;
        private UltraTextEditor AvalancheAgentAddress;
        private UltraTextEditor AvalanchePassword;

        #endregion
    }
}
