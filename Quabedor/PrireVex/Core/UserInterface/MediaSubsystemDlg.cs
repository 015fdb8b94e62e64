/*
 * Builds a settings dialog that edits a device's media parameters. InitializeComponent appends one
 * tab holding controls for media type, label length and width, print speed, density and paper
 * type, plus a factory-default button. RelateControlAndParameters binds each of these controls to
 * a parameter of the device's user configset through the base class's _relations map. For print
 * speed it picks either the 200 or the 300 parameter. Handlers update the Accept and Apply buttons
 * from the device and pass the factory-default click on to the base handler.
 */
using System.Drawing;
using System.Windows.Forms;
using Quabedor.PrireVex.Core.Configuration;
using Quabedor.PrireVex.Core.Device;
using System;
using Quabedor.Communication;
using Quabedor.Shared;


namespace Quabedor.PrireVex.Core.UserInterface
{
	public class MediaSubsystemDlg : SubsystemDlgBase
    {
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton FactoryDefaultMedia;
		private System.Windows.Forms.ComboBox MediaType;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor LabelLength;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor LabelWidth;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private System.Windows.Forms.ComboBox PaperType;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraLabel ultraLabel21;
		private System.Windows.Forms.ComboBox Density;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private System.Windows.Forms.ComboBox PrintSpeed;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private System.Windows.Forms.Label label2;

		#region Windows Form Designer generated code
		
		public MediaSubsystemDlg() : base()
		{
			InitializeComponent();
		}

		public MediaSubsystemDlg(Quabedor.Shared.IDevice device, string title) : base(device, title)
		{
			InitializeComponent();

			// This runs after InitializeComponent, so it removes whichever tab sits at index 0
			// once the media tab has been appended; the parameterless constructor keeps every tab.
			this.TabControl.Tabs.RemoveAt(0);
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the managed container is released, and only on an explicit dispose;
			// base.Dispose still runs on both paths.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaSubsystemDlg));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.PrintSpeed = new System.Windows.Forms.ComboBox();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
			this.PaperType = new System.Windows.Forms.ComboBox();
			this.Density = new System.Windows.Forms.ComboBox();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.LabelLength = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.LabelWidth = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.MediaType = new System.Windows.Forms.ComboBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.FactoryDefaultMedia = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LabelLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LabelWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// TabControl
			// 
			resources.ApplyResources(this.TabControl, "TabControl");
			this.TabControl.Controls.Add(this.ultraTabPageControl5);
			this.TabControl.TabPageMargins.ForceSerialization = true;
			ultraTab1.TabPage = this.ultraTabPageControl5;
			resources.ApplyResources(ultraTab1, "ultraTab1");
			this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1});
			this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
			this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl5, 0);
			// 
			// AcceptButton
			// 
			resources.ApplyResources(this.AcceptButton, "AcceptButton");
			// 
			// ApplyButton
			// 
			resources.ApplyResources(this.ApplyButton, "ApplyButton");
			// 
			// DiscardButton
			// 
			resources.ApplyResources(this.DiscardButton, "DiscardButton");
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.label1);
			resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
			// 
			// ultraTabSharedControlsPage2
			// 
			resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
			// 
			// ultraTabPageControl2
			// 
			resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
			// 
			// BackButton
			// 
			resources.ApplyResources(this.BackButton, "BackButton");
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel5);
			this.ultraTabPageControl5.Controls.Add(this.PrintSpeed);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel4);
			this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox2);
			this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox1);
			this.ultraTabPageControl5.Controls.Add(this.FactoryDefaultMedia);
			resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			// 
			// ultraLabel5
			// 
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel5.Name = "ultraLabel5";
			// 
			// PrintSpeed
			// 
			this.PrintSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.PrintSpeed, "PrintSpeed");
			this.PrintSpeed.Name = "PrintSpeed";
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraGroupBox2.Controls.Add(this.ultraLabel21);
			this.ultraGroupBox2.Controls.Add(this.PaperType);
			this.ultraGroupBox2.Controls.Add(this.Density);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel9);
			resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			// 
			// ultraLabel21
			// 
			resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
			this.ultraLabel21.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel21.Name = "ultraLabel21";
			// 
			// PaperType
			// 
			this.PaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.PaperType, "PaperType");
			this.PaperType.Name = "PaperType";
			// 
			// Density
			// 
			this.Density.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.Density, "Density");
			this.Density.Name = "Density";
			// 
			// ultraLabel9
			// 
			resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
			this.ultraLabel9.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel9.Name = "ultraLabel9";
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraGroupBox1.Controls.Add(this.LabelLength);
			this.ultraGroupBox1.Controls.Add(this.LabelWidth);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox1.Controls.Add(this.MediaType);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			// 
			// LabelLength
			// 
			resources.ApplyResources(this.LabelLength, "LabelLength");
			this.LabelLength.Name = "LabelLength";
			// 
			// LabelWidth
			// 
			resources.ApplyResources(this.LabelWidth, "LabelWidth");
			this.LabelWidth.Name = "LabelWidth";
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// MediaType
			// 
			this.MediaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.MediaType, "MediaType");
			this.MediaType.Name = "MediaType";
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// FactoryDefaultMedia
			// 
			this.FactoryDefaultMedia.CausesValidation = false;
			resources.ApplyResources(this.FactoryDefaultMedia, "FactoryDefaultMedia");
			this.FactoryDefaultMedia.Name = "FactoryDefaultMedia";
			this.FactoryDefaultMedia.Click += new System.EventHandler(this.FactoryDefaultMedia_Click);
			// 
			// ultraLabel10
			// 
			resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
			this.ultraLabel10.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel10.Name = "ultraLabel10";
			// 
			// ultraLabel11
			// 
			resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
			this.ultraLabel11.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel11.Name = "ultraLabel11";
			// 
			// ultraLabel13
			// 
			resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
			this.ultraLabel13.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel13.Name = "ultraLabel13";
			// 
			// ultraLabel12
			// 
			resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
			this.ultraLabel12.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel12.Name = "ultraLabel12";
			// 
			// ultraLabel8
			// 
			resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
			this.ultraLabel8.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel8.Name = "ultraLabel8";
			// 
			// ultraLabel7
			// 
			resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
			this.ultraLabel7.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel7.Name = "ultraLabel7";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// MediaSubsystemDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.label2);
			this.Name = "MediaSubsystemDlg";
			this.Load += new System.EventHandler(this.MediaSubsystemDlg_Load);
			this.Controls.SetChildIndex(this.BackButton, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.TabControl, 0);
			this.Controls.SetChildIndex(this.AcceptButton, 0);
			this.Controls.SetChildIndex(this.DiscardButton, 0);
			this.Controls.SetChildIndex(this.ApplyButton, 0);
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl5.ResumeLayout(false);
			this.ultraTabPageControl5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ultraGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LabelLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LabelWidth)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion

		private void MediaSubsystemDlg_Load(object sender, System.EventArgs e)
		{
		}

		#region Helper methods

        protected override void RelateControlAndParameters()
        {
            // Throws InvalidCastException if the dialog was built for a device that is not an
            // DALDEBEXDevice.
            Configset cs = ((DALDEBEXDevice)_device).UserConfig;

            //First relate all media parameters
            this._relations.Add(this.MediaType, cs.Parameters.MediaType);
            this._relations.Add(this.LabelLength, cs.Parameters.Length);
            this._relations.Add(this.LabelWidth, cs.Parameters.Width);
            // One combo box serves both speed parameters. If PrintSpeed200 is inactive,
            // PrintSpeed300 is bound without checking whether it is active.
            if (cs.Parameters.PrintSpeed200.Active)
            {
                this._relations.Add(this.PrintSpeed, cs.Parameters.PrintSpeed200);
            }
            else
            {
                this._relations.Add(this.PrintSpeed, cs.Parameters.PrintSpeed300);
            }

            this._relations.Add(this.Density, cs.Parameters.Density);
            this._relations.Add(this.PaperType, cs.Parameters.PaperType);
            // PaperType is still added to the relations when its parameter is inactive. It is only
            // greyed out, not removed.
            this.PaperType.Enabled = cs.Parameters.PaperType.Active;

        }		
		#endregion		

        private void _device_CanAcceptChanged()
        {
            // The cast throws InvalidCastException if the device does not implement IDialog. The
            // same holds for ApplyButton below.
            this.AcceptButton.Enabled = ((IDialog)_device).CanAccept();
        }
        
        private void _device_CanApplyChanged()
        {
            this.ApplyButton.Enabled = ((IDialog)_device).CanApply();
            
            UpdateGeneralInfo();
        }

        private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Only selecting the tab at index 0 triggers the refresh; other tab changes are
            // ignored.
            if (e.Tab.Index == 0)
            {
                UpdateGeneralInfo();
            }
        }

        private void UpdateGeneralInfo()
        {
            DALDEBEXDevice device = (DALDEBEXDevice)_device;
        }

        /// <summary>
        /// Forwards to the base FactoryDefault_Click with the same sender and arguments. The
        /// button's CausesValidation is false, so clicking it does not first validate the control
        /// that had focus.
        /// </summary>
        private void FactoryDefaultMedia_Click(object sender, System.EventArgs e)
        {
            // call the base FactoryDefault_Click
            this.FactoryDefault_Click(sender, e);
            return;
        }
    }
}
