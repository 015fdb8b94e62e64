namespace Quabedor.HCD.Core.UserInterface
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Resources;
    using Quabedor.HCD.Core.Configuration;
    using Quabedor.HCD.Core.Configuration.Parameter;
    using Quabedor.HCD.Core.Device;
    using Quabedor.Shared;
    using Quabedor.Shared.AppCfg;
    using Image = Quabedor.Shared.Image;

    public class MediaSubsystemDlg : SubsystemDlgBase
    {
        #region private data members
        private System.Windows.Forms.GroupBox groupBoxPrintArea;
        private System.Windows.Forms.TextBox txtMediaXMargin;
        private System.Windows.Forms.TextBox txtMediaLength;
        private System.Windows.Forms.TextBox txtMediaWidth;
        private System.Windows.Forms.Label lblMediaXMargin;
        private System.Windows.Forms.Label lblMediaLength;
        private System.Windows.Forms.Label lblMediaWidth;
        private System.Windows.Forms.ComboBox cmbPrintMethod;
        private System.Windows.Forms.Label lblPrintMethod;
        private System.Windows.Forms.ComboBox cmbMediaSelection;
        private System.Windows.Forms.Label lblMediaSelection;
        private System.Windows.Forms.TextBox txtLTSSensitivityLevel;
        private System.Windows.Forms.TextBox txtLengthSlowMode;
        private System.Windows.Forms.ComboBox cmbMediaCalibrationMode;
        private System.Windows.Forms.ComboBox cmbClipDefault;
        private System.Windows.Forms.Label lblLTSSensitivityLevel;
        private System.Windows.Forms.Label lblLengthSlowMode;
        private System.Windows.Forms.Label lblMediaCalibrationMode;
        private System.Windows.Forms.Label lblClipDefault;
        private System.Windows.Forms.Label lblPrintArea;
        private System.Windows.Forms.Label lblXMargin;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblFeedDirection;
        private System.Windows.Forms.TabPage tabPageCutter;
        private System.Windows.Forms.ComboBox cmbAutomaticCut;
        private System.Windows.Forms.Label lblAutomaticCut;
        private System.Windows.Forms.PictureBox picBoxPrintWindow;
        private System.Windows.Forms.Label lblMediaSensitivity;
        private System.Windows.Forms.Label lblDarkness;
        private System.Windows.Forms.TextBox txtDarkness;
        private System.Windows.Forms.ComboBox cmbMediaSensitivity;
        private System.Windows.Forms.Label lblContrast;
        private System.Windows.Forms.ComboBox cmbContrast;
        private System.Windows.Forms.GroupBox groupBoxPrintingSpeed;
        private System.Windows.Forms.Label lblPrintingSpeedUnit;
        private System.Windows.Forms.TextBox txtPrintingSpeedValue;
        private System.Windows.Forms.TrackBar trackBarPrintingSpeed;
        private System.Windows.Forms.TextBox txtStopAdjust;
        private System.Windows.Forms.TextBox txtStartAdjust;
        private System.Windows.Forms.Label lblStopAdjust;
        private System.Windows.Forms.Label lblStartAdjust;
        private System.Windows.Forms.TextBox txtMediaSensitivity;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblPrintSpeed;
        private System.Windows.Forms.ComboBox cmbPrintSpeed;

        #endregion

        #region private members
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MediaSubsystemDlg));
            this.groupBoxPrintArea = new System.Windows.Forms.GroupBox();
            this.txtMediaXMargin = new System.Windows.Forms.TextBox();
            this.txtMediaLength = new System.Windows.Forms.TextBox();
            this.txtMediaWidth = new System.Windows.Forms.TextBox();
            this.lblMediaXMargin = new System.Windows.Forms.Label();
            this.lblMediaLength = new System.Windows.Forms.Label();
            this.lblMediaWidth = new System.Windows.Forms.Label();
            this.lblMediaSelection = new System.Windows.Forms.Label();
            this.cmbMediaSelection = new System.Windows.Forms.ComboBox();
            this.lblPrintMethod = new System.Windows.Forms.Label();
            this.cmbPrintMethod = new System.Windows.Forms.ComboBox();
            this.lblClipDefault = new System.Windows.Forms.Label();
            this.lblMediaCalibrationMode = new System.Windows.Forms.Label();
            this.lblLengthSlowMode = new System.Windows.Forms.Label();
            this.lblLTSSensitivityLevel = new System.Windows.Forms.Label();
            this.cmbClipDefault = new System.Windows.Forms.ComboBox();
            this.cmbMediaCalibrationMode = new System.Windows.Forms.ComboBox();
            this.txtLengthSlowMode = new System.Windows.Forms.TextBox();
            this.txtLTSSensitivityLevel = new System.Windows.Forms.TextBox();
            this.lblFeedDirection = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.lblXMargin = new System.Windows.Forms.Label();
            this.lblPrintArea = new System.Windows.Forms.Label();
            this.tabPageCutter = new System.Windows.Forms.TabPage();
            this.cmbAutomaticCut = new System.Windows.Forms.ComboBox();
            this.lblAutomaticCut = new System.Windows.Forms.Label();
            this.picBoxPrintWindow = new System.Windows.Forms.PictureBox();
            this.lblMediaSensitivity = new System.Windows.Forms.Label();
            this.lblDarkness = new System.Windows.Forms.Label();
            this.cmbMediaSensitivity = new System.Windows.Forms.ComboBox();
            this.txtDarkness = new System.Windows.Forms.TextBox();
            this.cmbContrast = new System.Windows.Forms.ComboBox();
            this.lblContrast = new System.Windows.Forms.Label();
            this.groupBoxPrintingSpeed = new System.Windows.Forms.GroupBox();
            this.lblPrintingSpeedUnit = new System.Windows.Forms.Label();
            this.txtPrintingSpeedValue = new System.Windows.Forms.TextBox();
            this.trackBarPrintingSpeed = new System.Windows.Forms.TrackBar();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmbPrintSpeed = new System.Windows.Forms.ComboBox();
            this.lblPrintSpeed = new System.Windows.Forms.Label();
            this.txtStopAdjust = new System.Windows.Forms.TextBox();
            this.txtStartAdjust = new System.Windows.Forms.TextBox();
            this.lblStopAdjust = new System.Windows.Forms.Label();
            this.lblStartAdjust = new System.Windows.Forms.Label();
            this.txtMediaSensitivity = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxPrintArea.SuspendLayout();
            this.tabPageCutter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPrintWindow)).BeginInit();
            this.groupBoxPrintingSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPrintingSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageCutter);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.SetChildIndex(this.tabPageCutter, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtStopAdjust);
            this.tabPage1.Controls.Add(this.txtStartAdjust);
            this.tabPage1.Controls.Add(this.lblStopAdjust);
            this.tabPage1.Controls.Add(this.lblStartAdjust);
            this.tabPage1.Controls.Add(this.picBoxPrintWindow);
            this.tabPage1.Controls.Add(this.lblPrintArea);
            this.tabPage1.Controls.Add(this.lblXMargin);
            this.tabPage1.Controls.Add(this.lblLength);
            this.tabPage1.Controls.Add(this.lblWidth);
            this.tabPage1.Controls.Add(this.lblFeedDirection);
            this.tabPage1.Controls.Add(this.txtLTSSensitivityLevel);
            this.tabPage1.Controls.Add(this.txtLengthSlowMode);
            this.tabPage1.Controls.Add(this.cmbMediaCalibrationMode);
            this.tabPage1.Controls.Add(this.cmbClipDefault);
            this.tabPage1.Controls.Add(this.lblLTSSensitivityLevel);
            this.tabPage1.Controls.Add(this.lblLengthSlowMode);
            this.tabPage1.Controls.Add(this.lblMediaCalibrationMode);
            this.tabPage1.Controls.Add(this.lblClipDefault);
            this.tabPage1.Controls.Add(this.cmbPrintMethod);
            this.tabPage1.Controls.Add(this.lblPrintMethod);
            this.tabPage1.Controls.Add(this.cmbMediaSelection);
            this.tabPage1.Controls.Add(this.lblMediaSelection);
            this.tabPage1.Controls.Add(this.groupBoxPrintArea);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.LostFocus += new System.EventHandler(this.SelectedTab_LostFocus);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblUnit);
            this.tabPage2.Controls.Add(this.txtMediaSensitivity);
            this.tabPage2.Controls.Add(this.cmbPrintSpeed);
            this.tabPage2.Controls.Add(this.groupBoxPrintingSpeed);
            this.tabPage2.Controls.Add(this.lblContrast);
            this.tabPage2.Controls.Add(this.cmbContrast);
            this.tabPage2.Controls.Add(this.txtDarkness);
            this.tabPage2.Controls.Add(this.lblPrintSpeed);
            this.tabPage2.Controls.Add(this.cmbMediaSensitivity);
            this.tabPage2.Controls.Add(this.lblDarkness);
            this.tabPage2.Controls.Add(this.lblMediaSensitivity);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            // 
            // groupBoxPrintArea
            // 
            this.groupBoxPrintArea.Controls.Add(this.txtMediaXMargin);
            this.groupBoxPrintArea.Controls.Add(this.txtMediaLength);
            this.groupBoxPrintArea.Controls.Add(this.txtMediaWidth);
            this.groupBoxPrintArea.Controls.Add(this.lblMediaXMargin);
            this.groupBoxPrintArea.Controls.Add(this.lblMediaLength);
            this.groupBoxPrintArea.Controls.Add(this.lblMediaWidth);
            resources.ApplyResources(this.groupBoxPrintArea, "groupBoxPrintArea");
            this.groupBoxPrintArea.Name = "groupBoxPrintArea";
            this.groupBoxPrintArea.TabStop = false;
            // 
            // txtMediaXMargin
            // 
            resources.ApplyResources(this.txtMediaXMargin, "txtMediaXMargin");
            this.txtMediaXMargin.Name = "txtMediaXMargin";
            // 
            // txtMediaLength
            // 
            resources.ApplyResources(this.txtMediaLength, "txtMediaLength");
            this.txtMediaLength.Name = "txtMediaLength";
            // 
            // txtMediaWidth
            // 
            resources.ApplyResources(this.txtMediaWidth, "txtMediaWidth");
            this.txtMediaWidth.Name = "txtMediaWidth";
            // 
            // lblMediaXMargin
            // 
            resources.ApplyResources(this.lblMediaXMargin, "lblMediaXMargin");
            this.lblMediaXMargin.Name = "lblMediaXMargin";
            // 
            // lblMediaLength
            // 
            resources.ApplyResources(this.lblMediaLength, "lblMediaLength");
            this.lblMediaLength.Name = "lblMediaLength";
            // 
            // lblMediaWidth
            // 
            resources.ApplyResources(this.lblMediaWidth, "lblMediaWidth");
            this.lblMediaWidth.Name = "lblMediaWidth";
            // 
            // lblMediaSelection
            // 
            resources.ApplyResources(this.lblMediaSelection, "lblMediaSelection");
            this.lblMediaSelection.Name = "lblMediaSelection";
            // 
            // cmbMediaSelection
            // 
            this.cmbMediaSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMediaSelection.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMediaSelection, "cmbMediaSelection");
            this.cmbMediaSelection.Name = "cmbMediaSelection";
            this.cmbMediaSelection.SelectedIndexChanged += new System.EventHandler(this.cmbMediaSelection_SelectedIndexChanged);
            // 
            // lblPrintMethod
            // 
            resources.ApplyResources(this.lblPrintMethod, "lblPrintMethod");
            this.lblPrintMethod.Name = "lblPrintMethod";
            // 
            // cmbPrintMethod
            // 
            this.cmbPrintMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintMethod.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPrintMethod, "cmbPrintMethod");
            this.cmbPrintMethod.Name = "cmbPrintMethod";
            // 
            // lblClipDefault
            // 
            resources.ApplyResources(this.lblClipDefault, "lblClipDefault");
            this.lblClipDefault.Name = "lblClipDefault";
            // 
            // lblMediaCalibrationMode
            // 
            resources.ApplyResources(this.lblMediaCalibrationMode, "lblMediaCalibrationMode");
            this.lblMediaCalibrationMode.Name = "lblMediaCalibrationMode";
            this.lblMediaCalibrationMode.UseCompatibleTextRendering = true;
            // 
            // lblLengthSlowMode
            // 
            resources.ApplyResources(this.lblLengthSlowMode, "lblLengthSlowMode");
            this.lblLengthSlowMode.Name = "lblLengthSlowMode";
            // 
            // lblLTSSensitivityLevel
            // 
            resources.ApplyResources(this.lblLTSSensitivityLevel, "lblLTSSensitivityLevel");
            this.lblLTSSensitivityLevel.Name = "lblLTSSensitivityLevel";
            // 
            // cmbClipDefault
            // 
            this.cmbClipDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClipDefault.FormattingEnabled = true;
            resources.ApplyResources(this.cmbClipDefault, "cmbClipDefault");
            this.cmbClipDefault.Name = "cmbClipDefault";
            // 
            // cmbMediaCalibrationMode
            // 
            this.cmbMediaCalibrationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMediaCalibrationMode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMediaCalibrationMode, "cmbMediaCalibrationMode");
            this.cmbMediaCalibrationMode.Name = "cmbMediaCalibrationMode";
            // 
            // txtLengthSlowMode
            // 
            resources.ApplyResources(this.txtLengthSlowMode, "txtLengthSlowMode");
            this.txtLengthSlowMode.Name = "txtLengthSlowMode";
            // 
            // txtLTSSensitivityLevel
            // 
            resources.ApplyResources(this.txtLTSSensitivityLevel, "txtLTSSensitivityLevel");
            this.txtLTSSensitivityLevel.Name = "txtLTSSensitivityLevel";
            // 
            // lblFeedDirection
            // 
            resources.ApplyResources(this.lblFeedDirection, "lblFeedDirection");
            this.lblFeedDirection.Name = "lblFeedDirection";
            // 
            // lblWidth
            // 
            resources.ApplyResources(this.lblWidth, "lblWidth");
            this.lblWidth.Name = "lblWidth";
            // 
            // lblLength
            // 
            resources.ApplyResources(this.lblLength, "lblLength");
            this.lblLength.Name = "lblLength";
            // 
            // lblXMargin
            // 
            resources.ApplyResources(this.lblXMargin, "lblXMargin");
            this.lblXMargin.Name = "lblXMargin";
            // 
            // lblPrintArea
            // 
            resources.ApplyResources(this.lblPrintArea, "lblPrintArea");
            this.lblPrintArea.Name = "lblPrintArea";
            // 
            // tabPageCutter
            // 
            this.tabPageCutter.Controls.Add(this.cmbAutomaticCut);
            this.tabPageCutter.Controls.Add(this.lblAutomaticCut);
            resources.ApplyResources(this.tabPageCutter, "tabPageCutter");
            this.tabPageCutter.Name = "tabPageCutter";
            this.tabPageCutter.UseVisualStyleBackColor = true;
            // 
            // cmbAutomaticCut
            // 
            this.cmbAutomaticCut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutomaticCut.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAutomaticCut, "cmbAutomaticCut");
            this.cmbAutomaticCut.Name = "cmbAutomaticCut";
            // 
            // lblAutomaticCut
            // 
            resources.ApplyResources(this.lblAutomaticCut, "lblAutomaticCut");
            this.lblAutomaticCut.Name = "lblAutomaticCut";
            // 
            // picBoxPrintWindow
            // 
            resources.ApplyResources(this.picBoxPrintWindow, "picBoxPrintWindow");
            this.picBoxPrintWindow.Name = "picBoxPrintWindow";
            this.picBoxPrintWindow.TabStop = false;
            // 
            // lblMediaSensitivity
            // 
            resources.ApplyResources(this.lblMediaSensitivity, "lblMediaSensitivity");
            this.lblMediaSensitivity.Name = "lblMediaSensitivity";
            // 
            // lblDarkness
            // 
            resources.ApplyResources(this.lblDarkness, "lblDarkness");
            this.lblDarkness.Name = "lblDarkness";
            // 
            // cmbMediaSensitivity
            // 
            this.cmbMediaSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMediaSensitivity.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMediaSensitivity, "cmbMediaSensitivity");
            this.cmbMediaSensitivity.Name = "cmbMediaSensitivity";
            // 
            // txtDarkness
            // 
            resources.ApplyResources(this.txtDarkness, "txtDarkness");
            this.txtDarkness.Name = "txtDarkness";
            // 
            // cmbContrast
            // 
            this.cmbContrast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContrast.FormattingEnabled = true;
            resources.ApplyResources(this.cmbContrast, "cmbContrast");
            this.cmbContrast.Name = "cmbContrast";
            // 
            // lblContrast
            // 
            resources.ApplyResources(this.lblContrast, "lblContrast");
            this.lblContrast.Name = "lblContrast";
            // 
            // groupBoxPrintingSpeed
            // 
            this.groupBoxPrintingSpeed.Controls.Add(this.lblPrintingSpeedUnit);
            this.groupBoxPrintingSpeed.Controls.Add(this.txtPrintingSpeedValue);
            this.groupBoxPrintingSpeed.Controls.Add(this.trackBarPrintingSpeed);
            resources.ApplyResources(this.groupBoxPrintingSpeed, "groupBoxPrintingSpeed");
            this.groupBoxPrintingSpeed.Name = "groupBoxPrintingSpeed";
            this.groupBoxPrintingSpeed.TabStop = false;
            // 
            // lblPrintingSpeedUnit
            // 
            resources.ApplyResources(this.lblPrintingSpeedUnit, "lblPrintingSpeedUnit");
            this.lblPrintingSpeedUnit.Name = "lblPrintingSpeedUnit";
            // 
            // txtPrintingSpeedValue
            // 
            resources.ApplyResources(this.txtPrintingSpeedValue, "txtPrintingSpeedValue");
            this.txtPrintingSpeedValue.Name = "txtPrintingSpeedValue";
            this.txtPrintingSpeedValue.Leave += new System.EventHandler(this.txtPrintingSpeedValue_Leave);
            // 
            // trackBarPrintingSpeed
            // 
            resources.ApplyResources(this.trackBarPrintingSpeed, "trackBarPrintingSpeed");
            this.trackBarPrintingSpeed.Name = "trackBarPrintingSpeed";
            this.trackBarPrintingSpeed.TickFrequency = 20;
            this.trackBarPrintingSpeed.ValueChanged += new System.EventHandler(this.trackBarPrintingSpeed_ValueChanged);
            this.trackBarPrintingSpeed.Scroll += new System.EventHandler(this.trackBarPrintingSpeed_Scroll);
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // cmbPrintSpeed
            // 
            this.cmbPrintSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintSpeed.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPrintSpeed, "cmbPrintSpeed");
            this.cmbPrintSpeed.Name = "cmbPrintSpeed";
            // 
            // lblPrintSpeed
            // 
            resources.ApplyResources(this.lblPrintSpeed, "lblPrintSpeed");
            this.lblPrintSpeed.Name = "lblPrintSpeed";
            // 
            // txtStopAdjust
            // 
            resources.ApplyResources(this.txtStopAdjust, "txtStopAdjust");
            this.txtStopAdjust.Name = "txtStopAdjust";
            // 
            // txtStartAdjust
            // 
            resources.ApplyResources(this.txtStartAdjust, "txtStartAdjust");
            this.txtStartAdjust.Name = "txtStartAdjust";
            // 
            // lblStopAdjust
            // 
            resources.ApplyResources(this.lblStopAdjust, "lblStopAdjust");
            this.lblStopAdjust.Name = "lblStopAdjust";
            // 
            // lblStartAdjust
            // 
            resources.ApplyResources(this.lblStartAdjust, "lblStartAdjust");
            this.lblStartAdjust.Name = "lblStartAdjust";
            // 
            // txtMediaSensitivity
            // 
            resources.ApplyResources(this.txtMediaSensitivity, "txtMediaSensitivity");
            this.txtMediaSensitivity.Name = "txtMediaSensitivity";
            // 
            // MediaSubsystemDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MediaSubsystemDlg";
            this.Load += new System.EventHandler(this.MediaSubsystemDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBoxPrintArea.ResumeLayout(false);
            this.groupBoxPrintArea.PerformLayout();
            this.tabPageCutter.ResumeLayout(false);
            this.tabPageCutter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPrintWindow)).EndInit();
            this.groupBoxPrintingSpeed.ResumeLayout(false);
            this.groupBoxPrintingSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPrintingSpeed)).EndInit();
            this.ResumeLayout(false);

        }

        private void txtPrintingSpeedValue_Leave(object sender, EventArgs e)
        {
            try
            {
                int value = int.Parse(txtPrintingSpeedValue.Text);

                IntegerParameterBase minMaxParam = (IntegerParameterBase)_relations.Locate(trackBarPrintingSpeed).Param;
                if (value > minMaxParam.MaxValue)
                {
                    txtPrintingSpeedValue.Text = minMaxParam.MaxValue.ToString();
                }
                else if (value < minMaxParam.MinValue)
                {
                    txtPrintingSpeedValue.Text = minMaxParam.MinValue.ToString();
                }

                trackBarPrintingSpeed.Value = int.Parse(txtPrintingSpeedValue.Text);
            }
            catch
            {
                txtPrintingSpeedValue.Text = trackBarPrintingSpeed.Value.ToString();
            }
        }
        private void cmbMediaSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            setMediaImage();
        }
        private void trackBarPrintingSpeed_ValueChanged(object sender, EventArgs e)
        {
            Relation printSpeedRelation = _relations.Locate(sender as TrackBar);
            TrackBar cb = (TrackBar)printSpeedRelation.Ctl;
            ((IntegerParameterBase)printSpeedRelation.Param).Value = cb.Value.ToString();
            printSpeedRelation.Ctl.Text = printSpeedRelation.Param.ToString();
            cb.Tag = printSpeedRelation.Param.ToString();
            txtPrintingSpeedValue.Text = printSpeedRelation.Param.ToString();
        }
        private void SelectedTab_LostFocus(object sender, EventArgs e)
        {
            UpdateGeneralInfo();
        }
        private void trackBarContrast_ValueChanged(object sender, EventArgs e)
        {
            string sign = "";

            Relation contrastRelation = _relations.Locate(sender as TrackBar);
            TrackBar cb = (TrackBar)contrastRelation.Ctl;

            ((EnumeratedParameterBase)contrastRelation.Param).Value = cb.Value.ToString();
            contrastRelation.Ctl.Text = contrastRelation.Param.ToString();
            cb.Tag = contrastRelation.Param.ToString();

            if (int.Parse(contrastRelation.Param.ToString()) >= 0)
            {
                sign = "+" + contrastRelation.Param.ToString() + "%";
            }
            else
            {
                sign = contrastRelation.Param.ToString() + "%";
            }

            lblContrast.Text = sign;
        }

        #endregion

        #region constructor & destructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public MediaSubsystemDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor. with title.
        /// </summary>
        /// <param name="device">Device.</param>
        /// <param name="title">Title.</param>
        public MediaSubsystemDlg(IDevice device, string title)
            : base(device, title)
        {
            InitializeComponent();  
            
            // remove cutter tab
            tabControl1.TabPages.RemoveAt(2);
        }

        #endregion

        #region helper methods
        private void MediaSubsystemDlg_Load(object sender, EventArgs e)
        {
            this.Text = Quabedor.Shared.AppCfg.Globals.GetString("ConfigPageName_ListLabel_Media");
            this.tabPage1.Text = Quabedor.Shared.AppCfg.Globals.GetString("PageMedia_Tab_Media");
            this.tabPage2.Text = Quabedor.Shared.AppCfg.Globals.GetString("PageMedia_Tab_PQ");
            this.tabPageCutter.Text = Quabedor.Shared.AppCfg.Globals.GetString("PageMedia_Tab_Cutter");
            this.groupBoxPrintArea.Text = Quabedor.Shared.AppCfg.Globals.GetString("TabMedia_Group_PrintArea");

            this.lblWidth.Text = "W: " + Quabedor.Shared.AppCfg.Globals.GetString("TabMedia_Label_Width");
            this.lblLength.Text = "L: " + Quabedor.Shared.AppCfg.Globals.GetString("TabMedia_Label_Length");
            this.lblXMargin.Text = "X: " + Quabedor.Shared.AppCfg.Globals.GetString("TabMedia_Label_Margin");
            this.lblPrintArea.Text = "PA: " + Quabedor.Shared.AppCfg.Globals.GetString("TabMedia_Label_PrintArea");

            Configset configSet = ((HcdDevice)_device).UserConfig;
            Configset set = ((HcdDevice)_device).DeviceConfig;
            bool flag = true;

            if (set.Parameters[ParamType.MediaWidth] as FloatParameterBase != null)
            {
                flag = false;
            }

            if (flag)
            {
                if (configSet.Parameters[ParamType.MediaWidth] != null)
                {
                    this.lblMediaWidth.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.MediaWidth]).DisplayName;
                }
            }
            else
            {
                if (configSet.Parameters[ParamType.MediaWidth] != null)
                {
                    this.lblMediaWidth.Text = ((FloatParameterBase)configSet.Parameters[ParamType.MediaWidth]).DisplayName;
                }
            }

            if (flag)
            {
                if (configSet.Parameters[ParamType.MediaLength] != null)
                {
                    this.lblMediaLength.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.MediaLength]).DisplayName;
                }
            }
            else
            {
                if (configSet.Parameters[ParamType.MediaLength] != null)
                {
                    this.lblMediaLength.Text = ((FloatParameterBase)configSet.Parameters[ParamType.MediaLength]).DisplayName;
                }
            }

            if (flag)
            {
                if (configSet.Parameters[ParamType.MediaXMargin] != null)
                {
                    this.lblMediaXMargin.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.MediaXMargin]).DisplayName;
                    lblMediaXMargin.Visible = true;
                    txtMediaXMargin.Visible = true;
                }
                else
                {
                    lblMediaXMargin.Visible = false;
                    txtMediaXMargin.Visible = false;
                }
            }
            else
            {
                if (configSet.Parameters[ParamType.MediaXMargin] != null)
                {
                    this.lblMediaXMargin.Text = ((FloatParameterBase)configSet.Parameters[ParamType.MediaXMargin]).DisplayName;
                    lblMediaXMargin.Visible = true;
                    txtMediaXMargin.Visible = true;
                }
                else
                {
                    lblMediaXMargin.Visible = false;
                    txtMediaXMargin.Visible = false;
                }
            }

            if (configSet.Parameters[ParamType.MediaType] != null)
            {
                this.lblMediaSelection.Text = ((EnumeratedParameterBase)configSet.Parameters[ParamType.MediaType]).DisplayName;
                lblMediaSelection.Visible = true;
                cmbMediaSelection.Visible = true;
            }
            else
            {
                lblMediaSelection.Visible = false;
                cmbMediaSelection.Visible = false;
            }
            
            if (configSet.Parameters[ParamType.PrintMethod] != null)
            {
                this.lblPrintMethod.Text = ((EnumeratedParameterBase)configSet.Parameters[ParamType.PrintMethod]).DisplayName;
                lblPrintMethod.Visible = true;
                cmbPrintMethod.Visible = true;
            }
            else
            {
                lblPrintMethod.Visible = false;
                cmbPrintMethod.Visible = false;
            }
            
            if (configSet.Parameters[ParamType.ClipDefault] != null)
            {
                this.lblClipDefault.Text = ((EnumeratedParameterBase)configSet.Parameters[ParamType.ClipDefault]).DisplayName;
                lblClipDefault.Visible = true;
                cmbClipDefault.Visible = true;
            }
            else
            {
                lblClipDefault.Visible = false;
                cmbClipDefault.Visible = false;
            }
            
            if (configSet.Parameters[ParamType.MediacalibrationMode] != null)
            {
                this.lblMediaCalibrationMode.Text = ((EnumeratedParameterBase)configSet.Parameters[ParamType.MediacalibrationMode]).DisplayName;
                lblMediaCalibrationMode.Visible = true;
                cmbMediaCalibrationMode.Visible = true;
            }
            else
            {
                lblMediaCalibrationMode.Visible = false;
                cmbMediaCalibrationMode.Visible = false;
            }

            if (flag)
            {
                if (configSet.Parameters[ParamType.LengthSlowMode] != null)
                {
                    this.lblLengthSlowMode.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.LengthSlowMode]).DisplayName;
                    lblLengthSlowMode.Visible = true;
                    txtLengthSlowMode.Visible = true;
                }
                else
                {
                    lblLengthSlowMode.Visible = false;
                    txtLengthSlowMode.Visible = false;
                }
            }
            else
            {
                if (configSet.Parameters[ParamType.LengthSlowMode] != null)
                {
                    this.lblLengthSlowMode.Text = ((FloatParameterBase)configSet.Parameters[ParamType.LengthSlowMode]).DisplayName;
                    lblLengthSlowMode.Visible = true;
                    txtLengthSlowMode.Visible = true;
                }
                else
                {
                    lblLengthSlowMode.Visible = false;
                    txtLengthSlowMode.Visible = false;
                }
            }
            
            if (configSet.Parameters[ParamType.LTSSensitivityLevel] != null)
            {
                this.lblLTSSensitivityLevel.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.LTSSensitivityLevel]).DisplayName;
                lblLTSSensitivityLevel.Visible = true;
                txtLTSSensitivityLevel.Visible = true;
            }
            else
            {
                lblLTSSensitivityLevel.Visible = false;
                txtLTSSensitivityLevel.Visible = false;
            }

            if (((HcdDevice)_device).HardwarePlatform == "3")
            {
                if (configSet.Parameters[ParamType.MediaSensitivity] != null)
                {
                    this.lblMediaSensitivity.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.MediaSensitivity]).DisplayName;
                    lblMediaSensitivity.Visible = true;
                    cmbMediaSensitivity.Visible = false;
                    txtMediaSensitivity.Visible = true;
                }
                else
                {
                    lblMediaSensitivity.Visible = false;
                    cmbMediaSensitivity.Visible = false;
                    txtMediaSensitivity.Visible = false;
                }
            }
            else
            {
                if (configSet.Parameters[ParamType.MediaSensitivity] != null)
                {
                    this.lblMediaSensitivity.Text = ((EnumeratedParameterBase)configSet.Parameters[ParamType.MediaSensitivity]).DisplayName;
                    lblMediaSensitivity.Visible = true;
                    cmbMediaSensitivity.Visible = true;
                    txtMediaSensitivity.Visible = false;
            }
            else
            {
                lblMediaSensitivity.Visible = false;
                cmbMediaSensitivity.Visible = false;
                    txtMediaSensitivity.Visible = false;
            }
            }

            if (configSet.Parameters[ParamType.Darkness] != null)
            {
                this.lblDarkness.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.Darkness]).DisplayName;
                lblDarkness.Visible = true;
                txtDarkness.Visible = true;
            }
            else
            {
                lblDarkness.Visible = false;
                txtDarkness.Visible = false;
            }
            
            if (configSet.Parameters[ParamType.Contrast] != null)
            {
                this.lblContrast.Text = ((EnumeratedParameterBase)configSet.Parameters[ParamType.Contrast]).DisplayName;
                lblContrast.Visible = true;
                cmbContrast.Visible = true;
            }
            else
            {
                lblContrast.Visible = false;
                cmbContrast.Visible = false;
            }
            

            if (configSet.Parameters[ParamType.PrintingSpeed] as EnumeratedParameterBase != null)
            {
                if (configSet.Parameters[ParamType.PrintingSpeed] != null)
                {
                    this.lblPrintSpeed.Text = ((EnumeratedParameterBase)configSet.Parameters[ParamType.PrintingSpeed]).DisplayName;
                    lblPrintSpeed.Visible = true;
                    cmbPrintSpeed.Visible = true;
                    lblUnit.Visible = true;
                }
                else
                {
                    lblPrintSpeed.Visible = false;
                    cmbPrintSpeed.Visible = false;
                    lblUnit.Visible = false;
        }

                this.groupBoxPrintingSpeed.Visible = false;
            }
            else
            {
                // If the parameter PrintingSpeed isn't exist,we will get
                // "PrintingSpeed1" for other printers

				if (configSet.Parameters[ParamType.PrintingSpeed] != null)
                    {
                        this.groupBoxPrintingSpeed.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.PrintingSpeed]).DisplayName;
                        this.groupBoxPrintingSpeed.Visible = true;
                    }
                else if (configSet.Parameters[ParamType.PrintingSpeed1] != null)
                {
                    this.groupBoxPrintingSpeed.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.PrintingSpeed1]).DisplayName;
                    this.groupBoxPrintingSpeed.Visible = true;
                }
                else
                {
                    this.groupBoxPrintingSpeed.Visible = false;
                }

                lblPrintSpeed.Visible = false;
                cmbPrintSpeed.Visible = false;
                lblUnit.Visible = false;
            }

            if (flag)
            {
                if (configSet.Parameters[ParamType.StartAdjust] != null)
                {
                    this.lblStartAdjust.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.StartAdjust]).DisplayName;
                    lblStartAdjust.Visible = true;
                    txtStartAdjust.Visible = true;
                }
                else if (configSet.Parameters[ParamType.StartAdjust1] != null)
                {
                    this.lblStartAdjust.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.StartAdjust1]).DisplayName;
                    lblStartAdjust.Visible = true;
                    txtStartAdjust.Visible = true;
                }
                else
                {
                    lblStartAdjust.Visible = false;
                    txtStartAdjust.Visible = false;
                }
            }
            else
            {
                if (configSet.Parameters[ParamType.StartAdjust] != null)
                {
                    this.lblStartAdjust.Text = ((FloatParameterBase)configSet.Parameters[ParamType.StartAdjust]).DisplayName;
                    lblStartAdjust.Visible = true;
                    txtStartAdjust.Visible = true;
                }
                else if (configSet.Parameters[ParamType.StartAdjust1] != null)
                {
                    this.lblStartAdjust.Text = ((FloatParameterBase)configSet.Parameters[ParamType.StartAdjust1]).DisplayName;
                    lblStartAdjust.Visible = true;
                    txtStartAdjust.Visible = true;
                }
                else
                {
                    lblStartAdjust.Visible = false;
                    txtStartAdjust.Visible = false;
                }
            }

            if (flag)
            {
                if (configSet.Parameters[ParamType.StopAdjust] != null)
                {
                    this.lblStopAdjust.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.StopAdjust]).DisplayName;
                    lblStopAdjust.Visible = true;
                    txtStopAdjust.Visible = true;
                }
                else if (configSet.Parameters[ParamType.StopAdjust1] != null)
                {
                    this.lblStopAdjust.Text = ((IntegerParameterBase)configSet.Parameters[ParamType.StopAdjust1]).DisplayName;
                    lblStopAdjust.Visible = true;
                    txtStopAdjust.Visible = true;
                }
                else
                {
                    lblStopAdjust.Visible = false;
                    txtStopAdjust.Visible = false;
                }
            }
            else
            {
                if (configSet.Parameters[ParamType.StopAdjust] != null)
                {
                    this.lblStopAdjust.Text = ((FloatParameterBase)configSet.Parameters[ParamType.StopAdjust]).DisplayName;
                    lblStopAdjust.Visible = true;
                    txtStopAdjust.Visible = true;
                }
                else if (configSet.Parameters[ParamType.StopAdjust1] != null)
                {
                    this.lblStopAdjust.Text = ((FloatParameterBase)configSet.Parameters[ParamType.StopAdjust1]).DisplayName;
                    lblStopAdjust.Visible = true;
                    txtStopAdjust.Visible = true;
                }
                else
                {
                    lblStopAdjust.Visible = false;
                    txtStopAdjust.Visible = false;
                }
            }


            if (configSet.Parameters[ParamType.AutomaticCut] != null)
            {
                this.lblAutomaticCut.Text = ((EnumeratedParameterBase)configSet.Parameters[ParamType.AutomaticCut]).DisplayName;
            }
            lblFeedDirection.Text = Quabedor.Shared.AppCfg.Globals.GetString("PageMedia_Label_Feed");

            if (configSet.Parameters[ParamType.UnitOfMeasure] != null && set.Parameters[ParamType.UnitOfMeasure] != null)
            {
                short index = System.Convert.ToInt16(((EnumeratedParameterBase)set.Parameters[ParamType.UnitOfMeasure]).Value);
                int pos = System.Array.IndexOf(((EnumeratedParameterBase)set.Parameters[ParamType.UnitOfMeasure]).Positions, index.ToString());

                string fieldValue = pos >= 0 ? ((EnumeratedParameterBase)set.Parameters[ParamType.UnitOfMeasure]).EnumeratedFieldValues[pos] : null;
                if (fieldValue == "in." || fieldValue == "Inch")
                {
                    this.lblPrintingSpeedUnit.Text = Quabedor.Shared.AppCfg.Globals.GetString("PageMedia_Label_PrintSpeedUnit") + "/s";
                }
                else
                {
                    this.lblPrintingSpeedUnit.Text = Quabedor.Shared.AppCfg.Globals.GetString("AddFont_ComBox_Millimetre") + "/s";
                }
            }
            else
            {
                this.lblPrintingSpeedUnit.Text = Quabedor.Shared.AppCfg.Globals.GetString("AddFont_ComBox_Millimetre") + "/s";
            }

            setMediaImage();
        }
        #endregion

        protected override void RelateControlAndParameters()
        {
            Configset userConfig = ((HcdDevice)_device).UserConfig;
            Configset set2 = ((HcdDevice)_device).DeviceConfig;
            bool flag = true;
            
            if (set2.Parameters[ParamType.MediaWidth] as FloatParameterBase != null)
            {
                flag = false;
            }

            if (flag)
            {
                if (userConfig.Parameters[ParamType.MediaWidth] != null)
                {
                    this._relations.Add(this.txtMediaWidth, (IntegerParameterBase)userConfig.Parameters[ParamType.MediaWidth]);
                }
            }
            else if (userConfig.Parameters[ParamType.MediaWidth] != null)
            {
                this._relations.Add(this.txtMediaWidth, (FloatParameterBase)userConfig.Parameters[ParamType.MediaWidth]);
            }

            if (flag)
            {
                if (userConfig.Parameters[ParamType.MediaLength] != null)
                {
                    this._relations.Add(this.txtMediaLength, (IntegerParameterBase)userConfig.Parameters[ParamType.MediaLength]);
                }
            }
            else if (userConfig.Parameters[ParamType.MediaLength] != null)
            {
                this._relations.Add(this.txtMediaLength, (FloatParameterBase)userConfig.Parameters[ParamType.MediaLength]);
            }

            if (flag)
            {
                if (userConfig.Parameters[ParamType.MediaXMargin] != null)
                {
                    this._relations.Add(this.txtMediaXMargin, (IntegerParameterBase)userConfig.Parameters[ParamType.MediaXMargin]);
                }
            }
            else if (userConfig.Parameters[ParamType.MediaXMargin] != null)
            {
                this._relations.Add(this.txtMediaXMargin, (FloatParameterBase)userConfig.Parameters[ParamType.MediaXMargin]);
            }
            
            if (userConfig.Parameters[ParamType.MediaType] != null)
            {
                this._relations.Add(this.cmbMediaSelection, (EnumeratedParameterBase)userConfig.Parameters[ParamType.MediaType]);
            }
            
            if (userConfig.Parameters[ParamType.PrintMethod] != null)
            {
                this._relations.Add(this.cmbPrintMethod, (EnumeratedParameterBase)userConfig.Parameters[ParamType.PrintMethod]);
            }
            
            if (userConfig.Parameters[ParamType.ClipDefault] != null)
            {
                this._relations.Add(this.cmbClipDefault, (EnumeratedParameterBase)userConfig.Parameters[ParamType.ClipDefault]);
            }
            
            if (userConfig.Parameters[ParamType.MediacalibrationMode] != null)
            {
                this._relations.Add(this.cmbMediaCalibrationMode, (EnumeratedParameterBase)userConfig.Parameters[ParamType.MediacalibrationMode]);
            }

            if (flag)
            {
                if (userConfig.Parameters[ParamType.LengthSlowMode] != null)
                {
                    this._relations.Add(this.txtLengthSlowMode, (IntegerParameterBase)userConfig.Parameters[ParamType.LengthSlowMode]);
                }
            }
            else if (userConfig.Parameters[ParamType.LengthSlowMode] != null)
            {
                this._relations.Add(this.txtLengthSlowMode, (FloatParameterBase)userConfig.Parameters[ParamType.LengthSlowMode]);
            }
            
            if (userConfig.Parameters[ParamType.LTSSensitivityLevel] != null)
            {
                this._relations.Add(this.txtLTSSensitivityLevel, (IntegerParameterBase)userConfig.Parameters[ParamType.LTSSensitivityLevel]);
            }

            if (userConfig.Parameters[ParamType.Contrast] != null)
            {
                this._relations.Add(this.cmbContrast, (EnumeratedParameterBase)userConfig.Parameters[ParamType.Contrast]);
            }

            if (userConfig.Parameters[ParamType.PrintingSpeed] as EnumeratedParameterBase != null)
            {
                if (userConfig.Parameters[ParamType.PrintingSpeed] != null)
                {
                    this._relations.Add(this.cmbPrintSpeed, (EnumeratedParameterBase)userConfig.Parameters[ParamType.PrintingSpeed]);
                }
            }
            else
            {
                if (userConfig.Parameters[ParamType.PrintingSpeed] != null)
                {
                    this._relations.Add(this.trackBarPrintingSpeed, (IntegerParameterBase)userConfig.Parameters[ParamType.PrintingSpeed]);
                }
                else if (userConfig.Parameters[ParamType.PrintingSpeed1] != null)
                {
                    this._relations.Add(this.trackBarPrintingSpeed, (IntegerParameterBase)userConfig.Parameters[ParamType.PrintingSpeed1]);
                }

                if (userConfig.Parameters[ParamType.PrintingSpeed] != null)
                {
                    this._relations.Add(this.txtPrintingSpeedValue, (IntegerParameterBase)userConfig.Parameters[ParamType.PrintingSpeed]);
                }
                else if (userConfig.Parameters[ParamType.PrintingSpeed1] != null)
                {
                    this._relations.Add(this.txtPrintingSpeedValue, (IntegerParameterBase)userConfig.Parameters[ParamType.PrintingSpeed1]);
                }
            }

            if (flag)
            {
                if (userConfig.Parameters[ParamType.StartAdjust] != null)
                {
                    this._relations.Add(this.txtStartAdjust, (IntegerParameterBase)userConfig.Parameters[ParamType.StartAdjust]);
                }
                else if (userConfig.Parameters[ParamType.StartAdjust1] != null)
                {
                    this._relations.Add(this.txtStartAdjust, (IntegerParameterBase)userConfig.Parameters[ParamType.StartAdjust1]);
                }
            }
            else if (userConfig.Parameters[ParamType.StartAdjust] != null)
            {
                this._relations.Add(this.txtStartAdjust, (FloatParameterBase)userConfig.Parameters[ParamType.StartAdjust]);
            }
            else if (userConfig.Parameters[ParamType.StartAdjust1] != null)
            {
                this._relations.Add(this.txtStartAdjust, (FloatParameterBase)userConfig.Parameters[ParamType.StartAdjust1]);
            }


            if (flag)
            {
                if (userConfig.Parameters[ParamType.StopAdjust] != null)
                {
                    this._relations.Add(this.txtStopAdjust, (IntegerParameterBase)userConfig.Parameters[ParamType.StopAdjust]);
                }
                else if (userConfig.Parameters[ParamType.StopAdjust1] != null)
                {
                    this._relations.Add(this.txtStopAdjust, (IntegerParameterBase)userConfig.Parameters[ParamType.StopAdjust1]);
                }
            }
            else if (userConfig.Parameters[ParamType.StopAdjust] != null)
            {
                this._relations.Add(this.txtStopAdjust, (FloatParameterBase)userConfig.Parameters[ParamType.StopAdjust]);
            }
            else if (userConfig.Parameters[ParamType.StopAdjust1] != null)
            {
                this._relations.Add(this.txtStopAdjust, (FloatParameterBase)userConfig.Parameters[ParamType.StopAdjust1]);
            }


            if (userConfig.Parameters[ParamType.AutomaticCut] != null)
            {
                this._relations.Add(this.cmbAutomaticCut, (EnumeratedParameterBase)userConfig.Parameters[ParamType.AutomaticCut]);
            }

            if (((HcdDevice)_device).HardwarePlatform == "3")
            {
                if (userConfig.Parameters[ParamType.MediaSensitivity] != null)
                {
                    this._relations.Add(this.txtMediaSensitivity, (IntegerParameterBase)userConfig.Parameters[ParamType.MediaSensitivity]); 
                }
            }
            else if (userConfig.Parameters[ParamType.MediaSensitivity] != null)
            {
                this._relations.Add(this.cmbMediaSensitivity, (EnumeratedParameterBase)userConfig.Parameters[ParamType.MediaSensitivity]);
            }

            if (userConfig.Parameters[ParamType.Darkness] != null)
            {
                this._relations.Add(this.txtDarkness, (IntegerParameterBase)userConfig.Parameters[ParamType.Darkness]);
            }
        }

        #region event handlers
        private void trackBarPrintingSpeed_Scroll(object sender, EventArgs e)
        {
            txtPrintingSpeedValue.Text = trackBarPrintingSpeed.Value.ToString();
        } 
        #endregion

        /// <summary>
        /// Set MediaImage.
        /// </summary>
        private void setMediaImage()
        {
            Configset set = ((HcdDevice)_device).UserConfig;

            int index = cmbMediaSelection.SelectedIndex;
            if (index < 0 || set.Parameters[ParamType.MediaType] == null)
            {
                return;
            }
            string mediaType = ((EnumeratedParameterBase)set.Parameters[ParamType.MediaType]).EnumeratedFieldValues[index];

            if (mediaType == "Media With Gaps")
            {
                picBoxPrintWindow.Image = Image.LoadImage("Label_Gap.png");
            }
            if (mediaType == "Black Mark" || mediaType == "Ticket with Mark")
            {
                picBoxPrintWindow.Image = Image.LoadImage("Label_Black_Mark.png");
            }
            if (mediaType == "Continuous Fix Len" || mediaType == "Fix Length Strip")
            {
                picBoxPrintWindow.Image = Image.LoadImage("Label_Continuous_Fxed.png");
            }
            if (mediaType == "Continuous Var Len" || mediaType == "Var Length Strip")
            {
                picBoxPrintWindow.Image = Image.LoadImage("Label_Continuous_Variable.png");
            }

        }

        private void UpdateGeneralInfo()
        {
            HcdDevice device = (HcdDevice)_device;
        }
    }
}
