/*
 * Reads nearly every control and window setting from the class's resources by name, so each
 * culture's resource set can change text, sizes and positions, while names and the password mask
 * character are fixed in code.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FingerprintManager;
using System.Resources;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.UserInterface;
using Quabedor.Fingerprint.Core.ModelData.Subsystem;
using Quabedor.Fingerprint.Core.BusinessObject.SubsystemSettingsOperation;
using Quabedor.Fingerprint.Core.ModelData.Ssid;
using Quabedor.Fingerprint.Core.exceptions;
using Infragistics.Win.UltraWinEditors;

namespace Quabedor.Fensanor.FP8701.UserInterface
{
	public partial class WlanSubsystemDlg : SubsystemDlgBase
	{
        /// <summary>
        /// The closing EndInit and ResumeLayout(false) calls must stay after every property
        /// assignment, so controls take all their settings before layout resumes.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WlanSubsystemDlg));
            this.ultraLabel4.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel4.Location")));
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel4.RightToLeft")));
            this.ultraLabel4.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel4.Size")));
            this.ultraLabel4.TabIndex = ((int)(resources.GetObject("ultraLabel4.TabIndex")));
            this.ultraLabel4.Text = resources.GetString("ultraLabel4.Text");
            this.ultraLabel4.Visible = ((bool)(resources.GetObject("ultraLabel4.Visible")));
            this.ultraLabel3.AccessibleDescription = resources.GetString("ultraLabel3.AccessibleDescription");
            this.ultraLabel3.AccessibleName = resources.GetString("ultraLabel3.AccessibleName");
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel3.Anchor")));
            this.ultraLabel3.AutoSize = ((bool)(resources.GetObject("ultraLabel3.AutoSize")));
            this.ultraLabel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel3.BackgroundImage")));
            this.ultraLabel3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel3.Dock")));
            this.ultraLabel3.Enabled = ((bool)(resources.GetObject("ultraLabel3.Enabled")));
            this.errorProvider.SetError(this.ultraLabel3, resources.GetString("ultraLabel3.Error"));
            this.ultraLabel3.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel3.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel3, ((int)(resources.GetObject("ultraLabel3.IconPadding"))));
            this.ultraLabel3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel3.ImeMode")));
            this.ultraLabel3.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel3.Location")));
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel3.RightToLeft")));
            this.ultraLabel3.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel3.Size")));
            this.ultraLabel3.TabIndex = ((int)(resources.GetObject("ultraLabel3.TabIndex")));
            this.ultraLabel3.Text = resources.GetString("ultraLabel3.Text");
            this.ultraLabel3.Visible = ((bool)(resources.GetObject("ultraLabel3.Visible")));
            this.ultraLabel2.AccessibleDescription = resources.GetString("ultraLabel2.AccessibleDescription");
            this.ultraLabel2.AccessibleName = resources.GetString("ultraLabel2.AccessibleName");
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel2.Anchor")));
            this.ultraLabel2.AutoSize = ((bool)(resources.GetObject("ultraLabel2.AutoSize")));
            this.ultraLabel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel2.BackgroundImage")));
            this.ultraLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel2.Dock")));
            this.ultraLabel2.Enabled = ((bool)(resources.GetObject("ultraLabel2.Enabled")));
            this.errorProvider.SetError(this.ultraLabel2, resources.GetString("ultraLabel2.Error"));
            this.ultraLabel2.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel2.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel2, ((int)(resources.GetObject("ultraLabel2.IconPadding"))));
            this.ultraLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel2.ImeMode")));
            this.ultraLabel2.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel2.Location")));
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel2.RightToLeft")));
            this.ultraLabel2.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel2.Size")));
            this.ultraLabel2.TabIndex = ((int)(resources.GetObject("ultraLabel2.TabIndex")));
            this.ultraLabel2.Text = resources.GetString("ultraLabel2.Text");
            this.ultraLabel2.Visible = ((bool)(resources.GetObject("ultraLabel2.Visible")));
            this.ultraLabel1.AccessibleDescription = resources.GetString("ultraLabel1.AccessibleDescription");
            this.ultraLabel1.AccessibleName = resources.GetString("ultraLabel1.AccessibleName");
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraLabel1.Anchor")));
            this.ultraLabel1.AutoSize = ((bool)(resources.GetObject("ultraLabel1.AutoSize")));
            this.ultraLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraLabel1.BackgroundImage")));
            this.ultraLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraLabel1.Dock")));
            this.ultraLabel1.Enabled = ((bool)(resources.GetObject("ultraLabel1.Enabled")));
            this.errorProvider.SetError(this.ultraLabel1, resources.GetString("ultraLabel1.Error"));
            this.ultraLabel1.Font = ((System.Drawing.Font)(resources.GetObject("ultraLabel1.Font")));
            this.errorProvider.SetIconAlignment(this.ultraLabel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraLabel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraLabel1, ((int)(resources.GetObject("ultraLabel1.IconPadding"))));
            this.ultraLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraLabel1.ImeMode")));
            this.ultraLabel1.Location = ((System.Drawing.Point)(resources.GetObject("ultraLabel1.Location")));
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraLabel1.RightToLeft")));
            this.ultraLabel1.Size = ((System.Drawing.Size)(resources.GetObject("ultraLabel1.Size")));
            this.ultraLabel1.TabIndex = ((int)(resources.GetObject("ultraLabel1.TabIndex")));
            this.ultraLabel1.Text = resources.GetString("ultraLabel1.Text");
            this.ultraLabel1.Visible = ((bool)(resources.GetObject("ultraLabel1.Visible")));
            this.ultraTextEditor1.AccessibleDescription = resources.GetString("ultraTextEditor1.AccessibleDescription");
            this.ultraTextEditor1.AccessibleName = resources.GetString("ultraTextEditor1.AccessibleName");
            this.ultraTextEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ultraTextEditor1.Anchor")));
            this.ultraTextEditor1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ultraTextEditor1.BackgroundImage")));
            this.ultraTextEditor1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ultraTextEditor1.Dock")));
            this.ultraTextEditor1.Enabled = ((bool)(resources.GetObject("ultraTextEditor1.Enabled")));
            this.errorProvider.SetError(this.ultraTextEditor1, resources.GetString("ultraTextEditor1.Error"));
            this.ultraTextEditor1.Font = ((System.Drawing.Font)(resources.GetObject("ultraTextEditor1.Font")));
            this.errorProvider.SetIconAlignment(this.ultraTextEditor1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTextEditor1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTextEditor1, ((int)(resources.GetObject("ultraTextEditor1.IconPadding"))));
            this.ultraTextEditor1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ultraTextEditor1.ImeMode")));
            this.ultraTextEditor1.Location = ((System.Drawing.Point)(resources.GetObject("ultraTextEditor1.Location")));
            this.ultraTextEditor1.Multiline = ((bool)(resources.GetObject("ultraTextEditor1.Multiline")));
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.PasswordChar = '*';
            this.ultraTextEditor1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ultraTextEditor1.RightToLeft")));
            this.ultraTextEditor1.Size = ((System.Drawing.Size)(resources.GetObject("ultraTextEditor1.Size")));
            this.ultraTextEditor1.TabIndex = ((int)(resources.GetObject("ultraTextEditor1.TabIndex")));
            this.ultraTextEditor1.Text = resources.GetString("ultraTextEditor1.Text");
            this.ultraTextEditor1.Visible = ((bool)(resources.GetObject("ultraTextEditor1.Visible")));
            // 
            // WlanSubsystemDlg
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "WlanSubsystemDlg";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.WlanSubsystemDlg_Closing);
            this.Load += new System.EventHandler(this.WlanSubsystemDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RegionUnlockCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ssid)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.authenticationGroup)).EndInit();
            this.authenticationGroup.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wpapskGroup)).EndInit();
            this.wpapskGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PresharedKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swepGroup)).EndInit();
            this.swepGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WepKey4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WepKey3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WepKey2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WepKey1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.protocolGroup)).EndInit();
            this.protocolGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ServerCommonName2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerCommonName1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OuterName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EapPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EapUser)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CertificateGroup)).EndInit();
            this.CertificateGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CertPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CertificatePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
