/*
 * A settings dialog that binds the media, paper and print controls to parameters of a
 * DALDEBEXDevice's user config. The designer code builds three tab pages, and the device
 * constructor then drops the first tab. RelateControlAndParameters pairs each editor with one
 * config parameter in _relations, choosing the 200 or 300 print speed parameter by which one is
 * active. On Load, a "DT" DTOnly setting strips "Thermal Transfer" from the paper types and locks
 * that combo. The three factory-default buttons forward to the shared FactoryDefault_Click.
 */
using System;
using System.Collections.Generic;
using Quabedor.Shared;
using Quabedor.DALDEBEX.Core.Device;
using Quabedor.DALDEBEX.Core.Configuration;
using Quabedor.Fingerprint.Core;

namespace Quabedor.DALDEBEX.Core.UserInterface
{
	/// <summary>
	/// Binds the media, paper and print controls to the user config parameters of an DALDEBEXDevice.
	/// </summary>
	public class MediaSubsystemDlg : SubsystemDlgBase
	{
		/// <summary>
		/// Designer component container; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		/// <summary>
		/// All three factory-default buttons have CausesValidation false, so clicking one does not
		/// first validate the focused editor.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton FactoryDefaultMedia;
		private Infragistics.Win.Misc.UltraButton FactoryDefaultPaper;
        private Infragistics.Win.Misc.UltraButton FactoryDefaultPrint;
		private System.Windows.Forms.ComboBox MediaType;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor LabelLength;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor LabelWidth;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private System.Windows.Forms.ComboBox PaperType;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private System.Windows.Forms.ComboBox HeadClose;
		private System.Windows.Forms.ComboBox PowerUp;
		private Infragistics.Win.Misc.UltraLabel ultraLabel21;
		private Infragistics.Win.Misc.UltraLabel ultraLabel20;
		private Infragistics.Win.Misc.UltraLabel ultraLabel19;
		private System.Windows.Forms.ComboBox Density;
		private System.Windows.Forms.ComboBox PointType;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor PointY;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor PointX;
		private Infragistics.Win.Misc.UltraLabel ultraLabel23;
		private Infragistics.Win.Misc.UltraLabel ultraLabel22;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private System.Windows.Forms.ComboBox TopFormBackup;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor TearBarOffset;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private System.Windows.Forms.ComboBox Cutter;
		private System.Windows.Forms.ComboBox LabelTakenSensor;
		private System.Windows.Forms.ComboBox PrintDirection;
		private System.Windows.Forms.ComboBox PrintSpeed;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor CutPosition;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Builds only the designer layout and passes no device or title to the base.
		/// </summary>
		public MediaSubsystemDlg()
		{
			InitializeComponent();
		}
		public MediaSubsystemDlg(IDevice device, string title)
			:base(device, title)
		{
			InitializeComponent();
			// Runs after InitializeComponent, so it removes whichever tab is first once the
			// designer tabs have been added.
			this.TabControl.Tabs.RemoveAt(0);
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaSubsystemDlg));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
			this.Density = new System.Windows.Forms.ComboBox();
			this.HeadClose = new System.Windows.Forms.ComboBox();
			this.PowerUp = new System.Windows.Forms.ComboBox();
			this.PaperType = new System.Windows.Forms.ComboBox();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.PointType = new System.Windows.Forms.ComboBox();
			this.PointY = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.PointX = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.LabelLength = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.LabelWidth = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.MediaType = new System.Windows.Forms.ComboBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.FactoryDefaultMedia = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.TearBarOffset = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.TopFormBackup = new System.Windows.Forms.ComboBox();
			this.FactoryDefaultPaper = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.Cutter = new System.Windows.Forms.ComboBox();
			this.LabelTakenSensor = new System.Windows.Forms.ComboBox();
			this.PrintDirection = new System.Windows.Forms.ComboBox();
			this.PrintSpeed = new System.Windows.Forms.ComboBox();
			this.CutPosition = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.FactoryDefaultPrint = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PointY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PointX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LabelLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LabelWidth)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TearBarOffset)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CutPosition)).BeginInit();
			this.SuspendLayout();
			// 
			// TabControl
			// 
            resources.ApplyResources(this.TabControl, "TabControl");
			this.TabControl.Controls.Add(this.ultraTabPageControl5);
			this.TabControl.Controls.Add(this.ultraTabPageControl3);
			this.TabControl.Controls.Add(this.ultraTabPageControl4);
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
			// BackButton
			// 
            resources.ApplyResources(this.BackButton, "BackButton");
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel21);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel20);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel19);
			this.ultraTabPageControl5.Controls.Add(this.Density);
			this.ultraTabPageControl5.Controls.Add(this.HeadClose);
			this.ultraTabPageControl5.Controls.Add(this.PowerUp);
			this.ultraTabPageControl5.Controls.Add(this.PaperType);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel9);
			this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox2);
			this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox1);
			this.ultraTabPageControl5.Controls.Add(this.MediaType);
			this.ultraTabPageControl5.Controls.Add(this.ultraLabel1);
			this.ultraTabPageControl5.Controls.Add(this.FactoryDefaultMedia);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			// 
			// ultraLabel21
			// 
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
			this.ultraLabel21.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel21.Name = "ultraLabel21";
			// 
			// ultraLabel20
			// 
            resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
			this.ultraLabel20.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel20.Name = "ultraLabel20";
			// 
			// ultraLabel19
			// 
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
			this.ultraLabel19.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel19.Name = "ultraLabel19";
			// 
			// Density
			// 
			this.Density.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Density, "Density");
			this.Density.Name = "Density";
			// 
			// HeadClose
			// 
			this.HeadClose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.HeadClose, "HeadClose");
			this.HeadClose.Name = "HeadClose";
			// 
			// PowerUp
			// 
			this.PowerUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.PowerUp, "PowerUp");
			this.PowerUp.Name = "PowerUp";
			// 
			// PaperType
			// 
			this.PaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.PaperType, "PaperType");
			this.PaperType.Name = "PaperType";
			// 
			// ultraLabel9
			// 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
			this.ultraLabel9.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel9.Name = "ultraLabel9";
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraGroupBox2.Controls.Add(this.PointType);
			this.ultraGroupBox2.Controls.Add(this.PointY);
			this.ultraGroupBox2.Controls.Add(this.PointX);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel23);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel22);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			// 
			// PointType
			// 
			this.PointType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.PointType, "PointType");
			this.PointType.Name = "PointType";
			// 
			// PointY
			// 
            resources.ApplyResources(this.PointY, "PointY");
			this.PointY.Name = "PointY";
			// 
			// PointX
			// 
            resources.ApplyResources(this.PointX, "PointX");
			this.PointX.Name = "PointX";
			// 
			// ultraLabel23
			// 
            resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
			this.ultraLabel23.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel23.Name = "ultraLabel23";
			// 
			// ultraLabel22
			// 
            resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
			this.ultraLabel22.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel22.Name = "ultraLabel22";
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
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.TearBarOffset);
			this.ultraTabPageControl3.Controls.Add(this.TopFormBackup);
			this.ultraTabPageControl3.Controls.Add(this.FactoryDefaultPaper);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel10);
			this.ultraTabPageControl3.Controls.Add(this.ultraLabel11);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			// 
			// TearBarOffset
			// 
            resources.ApplyResources(this.TearBarOffset, "TearBarOffset");
			this.TearBarOffset.Name = "TearBarOffset";
			// 
			// TopFormBackup
			// 
			this.TopFormBackup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TopFormBackup, "TopFormBackup");
			this.TopFormBackup.Name = "TopFormBackup";
			// 
			// FactoryDefaultPaper
			// 
			this.FactoryDefaultPaper.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultPaper, "FactoryDefaultPaper");
			this.FactoryDefaultPaper.Name = "FactoryDefaultPaper";
			this.FactoryDefaultPaper.Click += new System.EventHandler(this.FactoryDefaultPaper_Click);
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
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.label3);
			this.ultraTabPageControl4.Controls.Add(this.Cutter);
			this.ultraTabPageControl4.Controls.Add(this.LabelTakenSensor);
			this.ultraTabPageControl4.Controls.Add(this.PrintDirection);
			this.ultraTabPageControl4.Controls.Add(this.PrintSpeed);
			this.ultraTabPageControl4.Controls.Add(this.CutPosition);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel13);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel12);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel8);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel7);
			this.ultraTabPageControl4.Controls.Add(this.FactoryDefaultPrint);
			this.ultraTabPageControl4.Controls.Add(this.ultraLabel4);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			// 
			// Cutter
			// 
			this.Cutter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Cutter, "Cutter");
			this.Cutter.Name = "Cutter";
			// 
			// LabelTakenSensor
			// 
			this.LabelTakenSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.LabelTakenSensor, "LabelTakenSensor");
			this.LabelTakenSensor.Name = "LabelTakenSensor";
			// 
			// PrintDirection
			// 
			this.PrintDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.PrintDirection, "PrintDirection");
			this.PrintDirection.Name = "PrintDirection";
			// 
			// PrintSpeed
			// 
			this.PrintSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.PrintSpeed, "PrintSpeed");
			this.PrintSpeed.Name = "PrintSpeed";
			// 
			// CutPosition
			// 
            resources.ApplyResources(this.CutPosition, "CutPosition");
			this.CutPosition.Name = "CutPosition";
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
			// FactoryDefaultPrint
			// 
			this.FactoryDefaultPrint.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultPrint, "FactoryDefaultPrint");
			this.FactoryDefaultPrint.Name = "FactoryDefaultPrint";
			this.FactoryDefaultPrint.Click += new System.EventHandler(this.FactoryDefaultPrint_Click);
			// 
			// ultraLabel4
			// 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel4.Name = "ultraLabel4";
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
			// label3
			// 
            resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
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
			((System.ComponentModel.ISupportInitialize)(this.PointY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PointX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LabelLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LabelWidth)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TearBarOffset)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraTabPageControl4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CutPosition)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion			

		private void MediaSubsystemDlg_Load(object sender, EventArgs e)
		{
			// Casting _device to DALDEBEXDevice throws InvalidCastException for any other IDevice.
			Configset cs = ((DALDEBEXDevice)_device).UserConfig;
			// PaperType is touched here only while DTOnly is active; otherwise it keeps the
			// Enabled state set when the relations were made.
			if (cs.Parameters.DTOnly.Active)
			{
                // The decision rests on the parameter's string form, so only an exact "DT" takes
                // this branch.
                if (cs.Parameters.DTOnly.ToString() == "DT")
                {
                    // Removes just the first item whose text is "Thermal Transfer". For items [A,
                    // "Thermal Transfer", B], the match at i = 1 is removed and the loop stops.
                    for (int i = 0; i < PaperType.Items.Count; i++)
                    {
                        if (PaperType.Items[i].ToString() == "Thermal Transfer" )
                        {
                            PaperType.Items.Remove(PaperType.Items[i]);
                            // Stopping right after Remove avoids stepping over indices that
                            // shifted down by one.
                            break;
                        }
                    }
                    // The combo is disabled whether or not a matching item was found.
                    PaperType.Enabled = false;
                }
			        else
			    {
			        // Enables the combo even when the PaperType parameter itself is inactive.
			        PaperType.Enabled = true;
			    }
			}
		}

		#region Control and parameter relation
		/// <summary>
		/// Each Add ties one control to one parameter of the device's UserConfig.
		/// </summary>
		protected override void RelateControlAndParameters()
		{
			Configset cs = ((DALDEBEXDevice)_device).UserConfig;
			_relations.Add(MediaType, cs.Parameters.MediaType);
			_relations.Add(LabelLength, cs.Parameters.Length);
			_relations.Add(LabelWidth, cs.Parameters.Width);
			_relations.Add(Cutter, cs.Parameters.Cutter);
			_relations.Add(CutPosition, cs.Parameters.CutPosition);			
			_relations.Add(LabelTakenSensor, cs.Parameters.LabelTakenSensor);			
			_relations.Add(PrintDirection, cs.Parameters.PrintDirection);
			// Exactly one speed parameter is bound. PrintSpeed300 is used whenever PrintSpeed200
			// is inactive, even if PrintSpeed300 is inactive too.
			if (cs.Parameters.PrintSpeed200.Active)
			{
				_relations.Add(PrintSpeed, cs.Parameters.PrintSpeed200);
			}
			else
			{
				_relations.Add(PrintSpeed, cs.Parameters.PrintSpeed300);
			}
			_relations.Add(TearBarOffset, cs.Parameters.TearBarOffset);
			_relations.Add(TopFormBackup, cs.Parameters.TopFormBackup);
			_relations.Add(PointX, cs.Parameters.PointX);
			_relations.Add(PointY, cs.Parameters.PointY);
			_relations.Add(PointType, cs.Parameters.PointType);
			_relations.Add(PowerUp, cs.Parameters.PowerUp);
			_relations.Add(Density, cs.Parameters.Density);
            _relations.Add(HeadClose, cs.Parameters.HeadClose);
            _relations.Add(PaperType, cs.Parameters.PaperType);
            // The binding is added before this check, so an inactive PaperType stays related but
            // cannot be edited.
            if (!cs.Parameters.PaperType.Active)
            {
                PaperType.Enabled = false;
            }
		}
		#endregion
		
		
		private void _device_CanAcceptChanged()
		{
			// Reads the accept state through the device's IDialog interface.
			AcceptButton.Enabled = ((IDialog)_device).CanAccept();
		}

		private void _device_CanApplyChanged()
		{
			ApplyButton.Enabled = ((IDialog)_device).CanApply();
			// Refreshes the general info after each change in the apply state.
			UpdateGeneralInfo();
		}

		private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			// Index 0 is the first tab left after the constructor removed one.
			if (e.Tab.Index == 0)
			{
				UpdateGeneralInfo();
			}
		}

		private void UpdateGeneralInfo()
		{
			DALDEBEXDevice device = (DALDEBEXDevice)_device;
		}

		private void MediaType_SelectedIndexChanged(object sender, EventArgs e)
		{
			
		}

		private void FactoryDefaultMedia_Click(object sender, EventArgs e)
		{
			// All three buttons pass their own sender on to the shared handler.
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
