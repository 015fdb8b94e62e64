/*
 * A settings dialog for the media, paper and print parameters in the device's user configuration,
 * laid out on three tabs. RelateControlAndParameters pairs each editing control with its parameter
 * in the base class's _relations. The handlers look up that pair by control to write track-bar
 * values into integer parameters and to echo the parameter text into companion labels and text
 * boxes. Whether optional controls are shown depends on each parameter's Active flag, and the
 * selected paper type decides which of the two coefficient groups is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Shared.Images;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Device;
using Quabedor.Fingerprint.Core.Configuration.Parameter;


namespace Quabedor.Fingerprint.Core.UserInterface
{
	/// <summary>
	/// Dialog for the media, paper and print settings.
	/// </summary>
	public class MediaSubsystemDlg : SubsystemDlgBase
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraButton FactoryDefaultMedia;
        private Infragistics.Win.Misc.UltraButton FactoryDefaultPaper;
        private Infragistics.Win.Misc.UltraButton FactoryDefaultPrint;
        private ComboBox MediaType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Label label1;
        private ComboBox PaperType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor LabelLength;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor LabelWidth;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Xstart;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        /// <summary>
        /// Shows the Contrast parameter's text; Contrast_ValueChanged rewrites it on every
        /// track-bar move.
        /// </summary>
        private Label lblContrast;
        private TrackBar Contrast;
        /// <summary>
        /// Only one of gbTransfer and gbDirectThermal is visible at a time, as decided by
        /// PaperType_SelectedValueChanged.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox gbTransfer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor LabelOffset;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor RibbonFactor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor RibbonConstant;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraGroupBox gbDirectThermal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor LabelFactor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor LabelConstant;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private TrackBar PrintSpeed;
        /// <summary>
        /// Typed mirror of the PrintSpeed track bar. PrintSpeed_ValueChanged and
        /// txtPrintSpeed_Leave keep the two in step.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrintSpeed;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor StopAdjust;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor StartAdjust;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        private ComboBox cmbTestFeedMode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLenSlowMode;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        /// <summary>
        /// Hidden together with ultraLabel16 when the ClipDefault parameter is inactive.
        /// </summary>
        private ComboBox ClipDefault;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        /// <summary>
        /// Hidden as a whole when the Emulation parameter is inactive.
        /// </summary>
        private GroupBox groupBoxEmulation;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EmulationAdjustStop;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor EmulationAdjustBase;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private ComboBox Emulation;
        private Label label2;


        /// <summary>
        /// Builds the controls only, with no device or title passed to the base.
        /// </summary>
        public MediaSubsystemDlg()
        {
            // Required designer support
            InitializeComponent();
        }

		
        /// <summary>
        /// The tab removal has to follow InitializeComponent, which adds the tabs. After
        /// RemoveAt(0) every remaining tab's index drops by one, so index 0 in
        /// TabControl_SelectedTabChanged refers to the tab that was second before.
        /// </summary>
        public MediaSubsystemDlg(IDevice device, string title) : base(device, title)
        {
            // Required designer support
            InitializeComponent();

            //Remove the unused configuration page
            TabControl.Tabs.RemoveAt(0);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from finalization;
            // base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaSubsystemDlg));
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.Xstart = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.LabelLength = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LabelWidth = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.MediaType = new System.Windows.Forms.ComboBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultMedia = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbTransfer = new Infragistics.Win.Misc.UltraGroupBox();
            this.LabelOffset = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.RibbonFactor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.RibbonConstant = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblContrast = new System.Windows.Forms.Label();
            this.Contrast = new System.Windows.Forms.TrackBar();
            this.PaperType = new System.Windows.Forms.ComboBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultPaper = new Infragistics.Win.Misc.UltraButton();
            this.gbDirectThermal = new Infragistics.Win.Misc.UltraGroupBox();
            this.LabelFactor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LabelConstant = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtLenSlowMode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTestFeedMode = new System.Windows.Forms.ComboBox();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBoxEmulation = new System.Windows.Forms.GroupBox();
            this.EmulationAdjustStop = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.EmulationAdjustBase = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.Emulation = new System.Windows.Forms.ComboBox();
            this.ClipDefault = new System.Windows.Forms.ComboBox();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.StopAdjust = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.StartAdjust = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.PrintSpeed = new System.Windows.Forms.TrackBar();
            this.txtPrintSpeed = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.FactoryDefaultPrint = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Xstart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LabelLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelWidth)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTransfer)).BeginInit();
            this.gbTransfer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LabelOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonConstant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Contrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDirectThermal)).BeginInit();
            this.gbDirectThermal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LabelFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelConstant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
            this.ultraGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLenSlowMode)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.groupBoxEmulation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EmulationAdjustStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmulationAdjustBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StopAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartAdjust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrintSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ultraTabPageControl5);
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            this.TabControl.Controls.Add(this.ultraTabPageControl4);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab2.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab3.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl4, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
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
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl5.Controls.Add(this.MediaType);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl5.Controls.Add(this.FactoryDefaultMedia);
            this.ultraTabPageControl5.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox2.Controls.Add(this.Xstart);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // Xstart
            // 
            resources.ApplyResources(this.Xstart, "Xstart");
            this.Xstart.Name = "Xstart";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Controls.Add(this.LabelLength);
            this.ultraGroupBox1.Controls.Add(this.LabelWidth);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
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
            this.MediaType.Items.AddRange(new object[] {
            resources.GetString("MediaType.Items"),
            resources.GetString("MediaType.Items1"),
            resources.GetString("MediaType.Items2"),
            resources.GetString("MediaType.Items3"),
            resources.GetString("MediaType.Items4")});
            this.MediaType.Name = "MediaType";
            this.MediaType.SelectedIndexChanged += new System.EventHandler(this.MediaType_SelectedIndexChanged);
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
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBox1.ImageTransparentColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gbTransfer);
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl3.Controls.Add(this.PaperType);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel9);
            this.ultraTabPageControl3.Controls.Add(this.FactoryDefaultPaper);
            this.ultraTabPageControl3.Controls.Add(this.gbDirectThermal);
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox6);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // gbTransfer
            // 
            this.gbTransfer.BackColorInternal = System.Drawing.Color.Transparent;
            this.gbTransfer.Controls.Add(this.LabelOffset);
            this.gbTransfer.Controls.Add(this.ultraLabel12);
            this.gbTransfer.Controls.Add(this.RibbonFactor);
            this.gbTransfer.Controls.Add(this.RibbonConstant);
            this.gbTransfer.Controls.Add(this.ultraLabel10);
            this.gbTransfer.Controls.Add(this.ultraLabel11);
            resources.ApplyResources(this.gbTransfer, "gbTransfer");
            this.gbTransfer.Name = "gbTransfer";
            // 
            // LabelOffset
            // 
            resources.ApplyResources(this.LabelOffset, "LabelOffset");
            this.LabelOffset.Name = "LabelOffset";
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // RibbonFactor
            // 
            resources.ApplyResources(this.RibbonFactor, "RibbonFactor");
            this.RibbonFactor.Name = "RibbonFactor";
            // 
            // RibbonConstant
            // 
            resources.ApplyResources(this.RibbonConstant, "RibbonConstant");
            this.RibbonConstant.Name = "RibbonConstant";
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
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox3.Controls.Add(this.lblContrast);
            this.ultraGroupBox3.Controls.Add(this.Contrast);
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // lblContrast
            // 
            resources.ApplyResources(this.lblContrast, "lblContrast");
            this.lblContrast.Name = "lblContrast";
            // 
            // Contrast
            // 
            resources.ApplyResources(this.Contrast, "Contrast");
            this.Contrast.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Contrast.LargeChange = 1;
            this.Contrast.Name = "Contrast";
            this.Contrast.ValueChanged += new System.EventHandler(this.Contrast_ValueChanged);
            // 
            // PaperType
            // 
            this.PaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.PaperType, "PaperType");
            this.PaperType.Name = "PaperType";
            this.PaperType.SelectedValueChanged += new System.EventHandler(this.PaperType_SelectedValueChanged);
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // FactoryDefaultPaper
            // 
            this.FactoryDefaultPaper.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultPaper, "FactoryDefaultPaper");
            this.FactoryDefaultPaper.Name = "FactoryDefaultPaper";
            this.FactoryDefaultPaper.Click += new System.EventHandler(this.FactoryDefaultPaper_Click);
            // 
            // gbDirectThermal
            // 
            this.gbDirectThermal.BackColorInternal = System.Drawing.Color.Transparent;
            this.gbDirectThermal.Controls.Add(this.LabelFactor);
            this.gbDirectThermal.Controls.Add(this.LabelConstant);
            this.gbDirectThermal.Controls.Add(this.ultraLabel7);
            this.gbDirectThermal.Controls.Add(this.ultraLabel8);
            resources.ApplyResources(this.gbDirectThermal, "gbDirectThermal");
            this.gbDirectThermal.Name = "gbDirectThermal";
            // 
            // LabelFactor
            // 
            resources.ApplyResources(this.LabelFactor, "LabelFactor");
            this.LabelFactor.Name = "LabelFactor";
            // 
            // LabelConstant
            // 
            resources.ApplyResources(this.LabelConstant, "LabelConstant");
            this.LabelConstant.Name = "LabelConstant";
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // ultraGroupBox6
            // 
            this.ultraGroupBox6.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox6.Controls.Add(this.txtLenSlowMode);
            this.ultraGroupBox6.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox6.Controls.Add(this.cmbTestFeedMode);
            this.ultraGroupBox6.Controls.Add(this.ultraLabel14);
            resources.ApplyResources(this.ultraGroupBox6, "ultraGroupBox6");
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            // 
            // txtLenSlowMode
            // 
            resources.ApplyResources(this.txtLenSlowMode, "txtLenSlowMode");
            this.txtLenSlowMode.Name = "txtLenSlowMode";
            // 
            // ultraLabel15
            // 
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // cmbTestFeedMode
            // 
            this.cmbTestFeedMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbTestFeedMode, "cmbTestFeedMode");
            this.cmbTestFeedMode.Name = "cmbTestFeedMode";
            // 
            // ultraLabel14
            // 
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.groupBoxEmulation);
            this.ultraTabPageControl4.Controls.Add(this.ClipDefault);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel16);
            this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox5);
            this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox4);
            this.ultraTabPageControl4.Controls.Add(this.FactoryDefaultPrint);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // groupBoxEmulation
            // 
            this.groupBoxEmulation.Controls.Add(this.EmulationAdjustStop);
            this.groupBoxEmulation.Controls.Add(this.EmulationAdjustBase);
            this.groupBoxEmulation.Controls.Add(this.ultraLabel17);
            this.groupBoxEmulation.Controls.Add(this.ultraLabel18);
            this.groupBoxEmulation.Controls.Add(this.Emulation);
            resources.ApplyResources(this.groupBoxEmulation, "groupBoxEmulation");
            this.groupBoxEmulation.Name = "groupBoxEmulation";
            this.groupBoxEmulation.TabStop = false;
            // 
            // EmulationAdjustStop
            // 
            resources.ApplyResources(this.EmulationAdjustStop, "EmulationAdjustStop");
            this.EmulationAdjustStop.Name = "EmulationAdjustStop";
            // 
            // EmulationAdjustBase
            // 
            resources.ApplyResources(this.EmulationAdjustBase, "EmulationAdjustBase");
            this.EmulationAdjustBase.Name = "EmulationAdjustBase";
            // 
            // ultraLabel17
            // 
            resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
            this.ultraLabel17.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel17.Name = "ultraLabel17";
            // 
            // ultraLabel18
            // 
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel18.Name = "ultraLabel18";
            // 
            // Emulation
            // 
            this.Emulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Emulation, "Emulation");
            this.Emulation.Name = "Emulation";
            // 
            // ClipDefault
            // 
            this.ClipDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ClipDefault, "ClipDefault");
            this.ClipDefault.Name = "ClipDefault";
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // ultraGroupBox5
            // 
            this.ultraGroupBox5.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox5.Controls.Add(this.StopAdjust);
            this.ultraGroupBox5.Controls.Add(this.StartAdjust);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox5.Controls.Add(this.ultraLabel5);
            resources.ApplyResources(this.ultraGroupBox5, "ultraGroupBox5");
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            // 
            // StopAdjust
            // 
            resources.ApplyResources(this.StopAdjust, "StopAdjust");
            this.StopAdjust.Name = "StopAdjust";
            // 
            // StartAdjust
            // 
            resources.ApplyResources(this.StartAdjust, "StartAdjust");
            this.StartAdjust.Name = "StartAdjust";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraGroupBox4.Controls.Add(this.PrintSpeed);
            this.ultraGroupBox4.Controls.Add(this.txtPrintSpeed);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel13);
            resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            // 
            // PrintSpeed
            // 
            resources.ApplyResources(this.PrintSpeed, "PrintSpeed");
            this.PrintSpeed.BackColor = System.Drawing.SystemColors.ControlLight;
            this.PrintSpeed.LargeChange = 50;
            this.PrintSpeed.Maximum = 300;
            this.PrintSpeed.Minimum = 100;
            this.PrintSpeed.Name = "PrintSpeed";
            this.PrintSpeed.SmallChange = 10;
            this.PrintSpeed.TickFrequency = 10;
            this.PrintSpeed.Value = 100;
            this.PrintSpeed.ValueChanged += new System.EventHandler(this.PrintSpeed_ValueChanged);
            // 
            // txtPrintSpeed
            // 
            resources.ApplyResources(this.txtPrintSpeed, "txtPrintSpeed");
            this.txtPrintSpeed.Name = "txtPrintSpeed";
            this.txtPrintSpeed.Leave += new System.EventHandler(this.txtPrintSpeed_Leave);
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // FactoryDefaultPrint
            // 
            this.FactoryDefaultPrint.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultPrint, "FactoryDefaultPrint");
            this.FactoryDefaultPrint.Name = "FactoryDefaultPrint";
            this.FactoryDefaultPrint.Click += new System.EventHandler(this.FactoryDefaultPrint_Click);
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
            ((System.ComponentModel.ISupportInitialize)(this.Xstart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LabelLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelWidth)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTransfer)).EndInit();
            this.gbTransfer.ResumeLayout(false);
            this.gbTransfer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LabelOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonConstant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Contrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDirectThermal)).EndInit();
            this.gbDirectThermal.ResumeLayout(false);
            this.gbDirectThermal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LabelFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelConstant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).EndInit();
            this.ultraGroupBox6.ResumeLayout(false);
            this.ultraGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLenSlowMode)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            this.groupBoxEmulation.ResumeLayout(false);
            this.groupBoxEmulation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EmulationAdjustStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmulationAdjustBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            this.ultraGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StopAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartAdjust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrintSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintSpeed)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Runs when the form loads. It first copies the track bar's current value into
        /// txtPrintSpeed so the two start equal, then picks the media picture. setMediaImage
        /// expects MediaType to have a selected item by this point.
        /// </summary>
        private void MediaSubsystemDlg_Load(object sender, EventArgs e)
        {
            txtPrintSpeed.Text = PrintSpeed.Value.ToString();
            setMediaImage();

            // _device must be an FpDevice, otherwise the cast throws InvalidCastException.
            Configset userconfig = ((FpDevice)_device).UserConfig;
            if (userconfig.Parameters.DTOnly.Active)
            {
                // With DTOnly active and reading "DT", the "Transfer" choice is removed from
                // PaperType and the combo is locked.
                if (userconfig.Parameters.DTOnly.ToString() == "DT")
                {
                    // Matches on each item's ToString. The break stops after the first match, so
                    // the loop never continues over indices shifted by the removal.
                    for (int i = 0; i < PaperType.Items.Count; i++)
                    {
                        if (PaperType.Items[i].ToString() == "Transfer")
                        {
                            PaperType.Items.Remove(PaperType.Items[i]);
                            break;
                        }
                    }
                    PaperType.Enabled = false;
                    // Returning here keeps the combo disabled, bypassing the enable below.
                    return;
                }

                // Reached when DTOnly is active but not "DT". This enables PaperType even if
                // RelateControlAndParameters disabled it for an inactive PaperType parameter.
                PaperType.Enabled = true;
            }
        }

        /// <summary>
        /// Registers each control–parameter pair. Handlers that call _relations.Locate with a
        /// control rely on that control having been added here.
        /// </summary>
        protected override void RelateControlAndParameters()
        {
            Configset UserConfig = ((FpDevice)_device).UserConfig;

            _relations.Add(MediaType, UserConfig.Parameters.MediaType);
            _relations.Add(LabelLength, UserConfig.Parameters.Length);
            _relations.Add(LabelWidth, UserConfig.Parameters.Width);
            _relations.Add(Xstart, UserConfig.Parameters.Xstart);
            _relations.Add(PrintSpeed, UserConfig.Parameters.Printspeed);
            _relations.Add(PaperType, UserConfig.Parameters.PaperType);
            // The inactive PaperType stays related, so it still shows its value, but the user
            // cannot change it.
            if (UserConfig.Parameters.PaperType.Active == false)
            {
                PaperType.Enabled = false;
            }
            _relations.Add(RibbonConstant, UserConfig.Parameters.RibbonConstant);
            _relations.Add(RibbonFactor, UserConfig.Parameters.RibbonFactor);
            _relations.Add(LabelConstant, UserConfig.Parameters.LabelConstant);
            _relations.Add(LabelFactor, UserConfig.Parameters.LabelFactor);
            _relations.Add(LabelOffset, UserConfig.Parameters.LabelOffset);
            _relations.Add(Contrast, UserConfig.Parameters.Contrast);
            _relations.Add(StartAdjust, UserConfig.Parameters.StartAdjust);
            _relations.Add(StopAdjust, UserConfig.Parameters.StopAdjust);
            _relations.Add(txtLenSlowMode, UserConfig.Parameters.LenSlowMode);
            _relations.Add(cmbTestFeedMode, UserConfig.Parameters.TestfeedMode);
            // ClipDefault is related only when active; otherwise the combo and its caption are
            // hidden and never registered.
            if (UserConfig.Parameters.ClipDefault.Active)
            {
                _relations.Add(ClipDefault, UserConfig.Parameters.ClipDefault);
            }
            else
            {
                ClipDefault.Visible = false;
                ultraLabel16.Visible = false;
            }
            // The three emulation controls are related together or not at all; when inactive the
            // whole group is hidden instead.
            if (UserConfig.Parameters.Emulation.Active)
            {
                _relations.Add(Emulation, UserConfig.Parameters.Emulation);
                _relations.Add(EmulationAdjustBase, UserConfig.Parameters.EmulationAdjustBase);
                _relations.Add(EmulationAdjustStop, UserConfig.Parameters.EmulationAdjustStop);
            }
            else
            {
                groupBoxEmulation.Hide();
            }
        }

        private void _device_CanAcceptChanged()
        {
            // _device must also implement IDialog for this cast to succeed.
            AcceptButton.Enabled = ((IDialog)_device).CanAccept();
        }

        private void _device_CanApplyChanged()
        {
            ApplyButton.Enabled = ((IDialog)_device).CanApply();
            // The general info is refreshed after the Apply button state changes.
            UpdateGeneralInfo();
        }

        #region Event Handlers
        private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Only the first tab, after the constructor's removal, triggers a refresh of the
            // general info.
            if (e.Tab.Index == 0)
            {
                UpdateGeneralInfo();
            }
        }
        #endregion

        private void UpdateGeneralInfo()
        {
            FpDevice device = (FpDevice)_device;
        }

        /// <summary>
        /// Chooses the illustration by substring search in the selected item's text. The three
        /// checks are independent and run in order, so with several matches the last one wins: text
        /// containing both "Gap" and "Mark" ends with LabelFPMark.png. With no match the current
        /// image is left unchanged.
        /// </summary>
        private void setMediaImage()
        {
            if (MediaType.SelectedItem.ToString().IndexOf("Strip") > -1)
            {
                pictureBox1.Image = Quabedor.Shared.Images.Image.LoadImage("LabelFPCont.png");
            }
            if (MediaType.SelectedItem.ToString().IndexOf("Gap") > -1)
            {
                pictureBox1.Image = Quabedor.Shared.Images.Image.LoadImage("LabelFPGap.png");
            }
            if (MediaType.SelectedItem.ToString().IndexOf("Mark") > -1)
            {
                pictureBox1.Image = Quabedor.Shared.Images.Image.LoadImage("LabelFPMark.png");
            }
        }

        /// <summary>
        /// Writes the track-bar position into the Contrast parameter. The control text, the Tag and
        /// lblContrast then take the parameter's string form rather than the raw number, so all
        /// three show the parameter's own formatting.
        /// </summary>
        private void Contrast_ValueChanged(object sender, EventArgs e)
        {
            Relation m = _relations.Locate((Control)sender);
            TrackBar t = (TrackBar)m.Ctl;
            ((IntegerParameterBase)m.Param).Value = t.Value;
            m.Ctl.Text = m.Param.ToString();
            t.Tag = m.Param.ToString();
            lblContrast.Text = m.Param.ToString();
        }

        /// <summary>
        /// Same as Contrast_ValueChanged but for print speed. Because txtPrintSpeed_Leave sets
        /// PrintSpeed.Value, that handler also comes through here, which rewrites txtPrintSpeed
        /// from the parameter.
        /// </summary>
        private void PrintSpeed_ValueChanged(object sender, EventArgs e)
        {
            Relation m = _relations.Locate((Control)sender);
            TrackBar t = (TrackBar)m.Ctl;
            ((IntegerParameterBase)m.Param).Value = t.Value;
            m.Ctl.Text = m.Param.ToString();
            t.Tag = m.Param.ToString();
            txtPrintSpeed.Text = m.Param.ToString();
        }

        private void PaperType_SelectedValueChanged(object sender, EventArgs e)
        {
            Relation m = _relations.Locate((Control)sender);

            // The test is only on the first letter of the shown text: any text starting with "D"
            // shows the direct-thermal group, and anything else, such as "Transfer", shows the
            // transfer group.
            if (m.Ctl.Text.StartsWith("D"))
            {
                gbDirectThermal.Visible = true;
                gbTransfer.Visible = false;
            }
            else
            {
                gbDirectThermal.Visible = false;
                gbTransfer.Visible = true;
            }
        }

        /// <summary>
        /// Applies typed print speed when focus leaves the box. The value is clamped to the
        /// parameter's MinValue and MaxValue and then pushed into the track bar. For example, with
        /// MaxValue 300, typing 450 turns the text into "300" and the bar into 300.
        /// </summary>
        private void txtPrintSpeed_Leave(object sender, EventArgs e)
        {
            try
            {
                int value = int.Parse(txtPrintSpeed.Text);
                IntegerParameterBase parameter = (IntegerParameterBase)_relations.Locate(PrintSpeed).Param;
                if (value > parameter.MaxValue)
                {
                    txtPrintSpeed.Text = parameter.MaxValue.ToString();
                }
                else if (value < parameter.MinValue)
                {
                    txtPrintSpeed.Text = parameter.MinValue.ToString();
                }
                // The track bar's own range (100 to 300 in the designer) applies here too; a value
                // outside it throws ArgumentOutOfRangeException, which the catch below handles.
                PrintSpeed.Value = int.Parse(txtPrintSpeed.Text);
            }
            catch // ignore all invalid input
            {
                // Non-numeric or overflowing text, or any other failure, puts back the track bar's
                // current value.
                txtPrintSpeed.Text = PrintSpeed.Value.ToString();
            }
        }

        /// <summary>
        /// Keeps the picture in step with the chosen media type.
        /// </summary>
        private void MediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            setMediaImage();
        }

        /// <summary>
        /// All three factory-default buttons share the base handler and pass their own sender
        /// through. Their CausesValidation is false, so a click does not first validate the control
        /// that has focus.
        /// </summary>
        private void FactoryDefaultMedia_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }

        private void FactoryDefaultPaper_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }

        private void FactoryDefaultPrint_Click(object sender, EventArgs e)
        {
            FactoryDefault_Click(sender, e);
        }
    }
}
