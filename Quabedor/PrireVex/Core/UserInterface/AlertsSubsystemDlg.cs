/*
 * Edits per-alert notification settings of a device in a grid of 20 rows, where each row pairs a
 * mail checkbox, an SNMP checkbox and a read-only description. The shared state is the UserConfig
 * of the device, cast to DALDEBEXDevice, and grid row i maps to the parameters numbered i+1
 * (AlertDescriptionN, AlertMailModeN, AlertSnmpModeN). LoadDataToControls copies those parameters
 * into the cells. The cell-click handler writes each checkbox toggle straight back into its
 * parameter as "1" or "0". The factory-default button resets the mail and SNMP parameters,
 * rebuilds the rows and reloads them, and both the device constructor and that handler create the
 * 20 rows that loading indexes directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.PrireVex.Core.Configuration;
using Quabedor.PrireVex.Core.Device;
using Quabedor.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;

namespace Quabedor.PrireVex.Core.UserInterface
{
    /// <summary>
    /// Builds on SubsystemDlgBase, which supplies TabControl, _device, errorProvider and the
    /// Accept, Apply, Discard and Back buttons styled in InitializeComponent; this class overrides
    /// its LoadDataToControls.
    /// </summary>
    public class AlertsSubsystemDlg : SubsystemDlgBase
    {
        /// <summary>
        /// Carries one band of five columns set up in InitializeComponent: Enabled (bool, default
        /// false), Name, Repeat (short, default 1), Unit and Text.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        /// <summary>
        /// Page of the single tab that InitializeComponent appends; it hosts the alert grid and the
        /// factory-default button.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        /// <summary>
        /// Row index is alert number minus one, and columns are 0 mail, 1 SNMP, 2 description;
        /// users cannot add, delete or resize rows, so the row count stays at what the code
        /// creates.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvAlert;
        /// <summary>
        /// CausesValidation is false, so clicking it does not first run validation on the control
        /// that has focus.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton FactoryDefaultButton;
        /// <summary>
        /// Column index 0, from its position in the Columns.AddRange call; the handlers address it
        /// by that index, not by name.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMail;
        /// <summary>
        /// Column index 1, holding the SNMP flag of each alert.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSnmp;
        /// <summary>
        /// Column index 2, read-only, so its text changes only through LoadDataToControls.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        /// <summary>
        /// Owns ultraDataSource1, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region CTOR
        /// <summary>
        /// Builds the controls only; unlike the device constructor it removes no tab and adds no
        /// grid rows.
        /// </summary>
        public AlertsSubsystemDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the device and title to the base class, then prepares the grid that
        /// LoadDataToControls fills.
        /// </summary>
        public AlertsSubsystemDlg(IDevice device, string title)
            : base(device, title)
        {
            InitializeComponent();

            // Drops the tab at index 0; which tab that is depends on the tabs already in
            // TabControl.Tabs when InitializeComponent appended ultraTab1.
            TabControl.Tabs.RemoveAt(0);
            // Starts from an empty grid so the loop below leaves exactly 20 rows.
            dgvAlert.Rows.Clear();
            // Twenty rows, one per alert; LoadDataToControls and the click handler index rows 0 to
            // 19 directly, so a smaller count makes the row indexer throw
            // ArgumentOutOfRangeException.
            for (int i = 0; i < 20; i++)
            {
                dgvAlert.Rows.Add();
            }
            // Removes the selection highlight from the first mail cell so no cell looks selected
            // when the grid first appears.
            this.dgvAlert.Rows[0].Cells[0].Selected = false;
        }
        #endregion

        #region overrides
        /// <summary>
        /// Disposes the components container, and with it ultraDataSource1, only on an explicit
        /// Dispose, never from a finalizer, then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region  Windows Form Designer generated code
        /// <summary>
        /// Sets each control's parameters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertsSubsystemDlg));
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Enabled");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Repeat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Unit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Text");
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.FactoryDefaultButton = new Infragistics.Win.Misc.UltraButton();
            this.dgvAlert = new System.Windows.Forms.DataGridView();
            this.colMail = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSnmp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.BackColorInternal = System.Drawing.Color.Transparent;
            this.TabControl.Controls.Add(this.ultraTabPageControl3);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
            this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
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
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.FactoryDefaultButton);
            this.ultraTabPageControl3.Controls.Add(this.dgvAlert);
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // FactoryDefaultButton
            // 
            this.FactoryDefaultButton.CausesValidation = false;
            resources.ApplyResources(this.FactoryDefaultButton, "FactoryDefaultButton");
            this.FactoryDefaultButton.Name = "FactoryDefaultButton";
            this.FactoryDefaultButton.Click += new System.EventHandler(this.FactoryDefaultButton_Click);
            // 
            // dgvAlert
            // 
            this.dgvAlert.AllowUserToAddRows = false;
            this.dgvAlert.AllowUserToDeleteRows = false;
            this.dgvAlert.AllowUserToResizeColumns = false;
            this.dgvAlert.AllowUserToResizeRows = false;
            this.dgvAlert.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAlert.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMail,
            this.colSnmp,
            this.colDescription});
            resources.ApplyResources(this.dgvAlert, "dgvAlert");
            this.dgvAlert.Name = "dgvAlert";
            this.dgvAlert.RowHeadersVisible = false;
            this.dgvAlert.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvAlert.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlert_CellContentClick);
            // 
            // colMail
            // 
            resources.ApplyResources(this.colMail, "colMail");
            this.colMail.Name = "colMail";
            this.colMail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colSnmp
            // 
            resources.ApplyResources(this.colSnmp, "colSnmp");
            this.colSnmp.Name = "colSnmp";
            this.colSnmp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ultraDataColumn7
            // 
            ultraDataColumn7.DataType = typeof(bool);
            ultraDataColumn7.DefaultValue = false;
            // 
            // ultraDataColumn9
            // 
            ultraDataColumn9.DataType = typeof(short);
            ultraDataColumn9.DefaultValue = ((short)(1));
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn23,
            ultraDataColumn24});
            // 
            // AlertsSubsystemDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AlertsSubsystemDlg";
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region events
        #region Load-Refresh
        /// <summary>
        /// Fills all 20 rows from UserConfig: a description cell takes its parameter text, or a
        /// fixed English fallback when that text is empty or whitespace. A checkbox is ticked only
        /// when its mode parameter reads exactly "1". Needs the 20 rows to exist already and
        /// _device to be a DALDEBEXDevice.
        /// </summary>
        protected override void LoadDataToControls()
        {
            // The cast throws InvalidCastException if _device is any other device type, so this
            // dialog only works with that device class.
            Configset config = ((DALDEBEXDevice)_device).UserConfig;

            // Trim makes whitespace count as empty, so "   " shows "Syntax Error"; a non-empty
            // value is shown as ToString returns it, untrimmed, for example " Jam " keeps its
            // spaces.
            if ((config.Parameters.AlertDescription1.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[0].Cells[2].Value = "Syntax Error";
            }
            else
            {
                // Each of the twenty blocks follows this pattern: parameter N goes to row N-1,
                // cell 2, and the fallback text differs per alert.
                dgvAlert.Rows[0].Cells[2].Value = config.Parameters.AlertDescription1.ToString();
            }

            if ((config.Parameters.AlertDescription2.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[1].Cells[2].Value = "Object exceeds image buffer border";
            }
            else
            {
                dgvAlert.Rows[1].Cells[2].Value = config.Parameters.AlertDescription2.ToString();
            }

            if ((config.Parameters.AlertDescription3.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[2].Cells[2].Value = "Data Length Error";
            }
            else
            {
                dgvAlert.Rows[2].Cells[2].Value = config.Parameters.AlertDescription3.ToString();
            }

            if ((config.Parameters.AlertDescription4.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[3].Cells[2].Value = "Insufficient Memory to Store Data";
            }
            else
            {
                dgvAlert.Rows[3].Cells[2].Value = config.Parameters.AlertDescription4.ToString();
            }

            if ((config.Parameters.AlertDescription5.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[4].Cells[2].Value = "Memory Configuration Error";
            }
            else
            {
                dgvAlert.Rows[4].Cells[2].Value = config.Parameters.AlertDescription5.ToString();
            }

            if ((config.Parameters.AlertDescription6.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[5].Cells[2].Value = "Out of Media";
            }
            else
            {
                dgvAlert.Rows[5].Cells[2].Value = config.Parameters.AlertDescription6.ToString();
            }

            if ((config.Parameters.AlertDescription7.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[6].Cells[2].Value = "Form or image name duplicate";
            }
            else
            {
                dgvAlert.Rows[6].Cells[2].Value = config.Parameters.AlertDescription7.ToString();
            }

            if ((config.Parameters.AlertDescription8.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[7].Cells[2].Value = "Form or image not found";
            }
            else
            {
                dgvAlert.Rows[7].Cells[2].Value = config.Parameters.AlertDescription8.ToString();
            }

            if ((config.Parameters.AlertDescription9.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[8].Cells[2].Value = "Print Head Up (Cover Open)";
            }
            else
            {
                dgvAlert.Rows[8].Cells[2].Value = config.Parameters.AlertDescription9.ToString();
            }

            if ((config.Parameters.AlertDescription10.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[9].Cells[2].Value = "LTS-Detection Waiting";
            }
            else
            {
                dgvAlert.Rows[9].Cells[2].Value = config.Parameters.AlertDescription10.ToString();
            }

            if ((config.Parameters.AlertDescription11.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[10].Cells[2].Value = "No form was retrieved before";
            }
            else
            {
                dgvAlert.Rows[10].Cells[2].Value = config.Parameters.AlertDescription11.ToString();
            }

            if ((config.Parameters.AlertDescription12.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[11].Cells[2].Value = "Out of Ribbon";
            }
            else
            {
                dgvAlert.Rows[11].Cells[2].Value = config.Parameters.AlertDescription12.ToString();
            }

            if ((config.Parameters.AlertDescription13.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[12].Cells[2].Value = "Does not fit in area specified";
            }
            else
            {
                dgvAlert.Rows[12].Cells[2].Value = config.Parameters.AlertDescription13.ToString();
            }

            if ((config.Parameters.AlertDescription14.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[13].Cells[2].Value = "Data Length Too Long";
            }
            else
            {
                dgvAlert.Rows[13].Cells[2].Value = config.Parameters.AlertDescription14.ToString();
            }

            if ((config.Parameters.AlertDescription15.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[14].Cells[2].Value = "High Print Head Temp";
            }
            else
            {
                dgvAlert.Rows[14].Cells[2].Value = config.Parameters.AlertDescription15.ToString();
            }

            if ((config.Parameters.AlertDescription16.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[15].Cells[2].Value = "Flashing Not Completed";
            }
            else
            {
                dgvAlert.Rows[15].Cells[2].Value = config.Parameters.AlertDescription16.ToString();
            }

            if ((config.Parameters.AlertDescription17.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[16].Cells[2].Value = "Download Error";
            }
            else
            {
                dgvAlert.Rows[16].Cells[2].Value = config.Parameters.AlertDescription17.ToString();
            }

            if ((config.Parameters.AlertDescription18.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[17].Cells[2].Value = "Cutter Jammed or Not Installed";
            }
            else
            {
                dgvAlert.Rows[17].Cells[2].Value = config.Parameters.AlertDescription18.ToString();
            }

            if ((config.Parameters.AlertDescription19.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[18].Cells[2].Value = "Pause Printing Mode";
            }
            else
            {
                dgvAlert.Rows[18].Cells[2].Value = config.Parameters.AlertDescription19.ToString();
            }

            if ((config.Parameters.AlertDescription20.ToString().Trim()).Equals(""))
            {
                dgvAlert.Rows[19].Cells[2].Value = "Other Errors";
            }
            else
            {
                dgvAlert.Rows[19].Cells[2].Value = config.Parameters.AlertDescription20.ToString();
            }

            // Only the exact string "1" ticks the box; "0", "", " 1" or "true" all leave it clear.
            // The cells receive real bool values, which the click handler later compares with
            // Equals(true).
            dgvAlert.Rows[0].Cells[0].Value = (config.Parameters.AlertMailMode1.ToString() == "1") ? true : false;
            dgvAlert.Rows[1].Cells[0].Value = (config.Parameters.AlertMailMode2.ToString() == "1") ? true : false;
            dgvAlert.Rows[2].Cells[0].Value = (config.Parameters.AlertMailMode3.ToString() == "1") ? true : false;
            dgvAlert.Rows[3].Cells[0].Value = (config.Parameters.AlertMailMode4.ToString() == "1") ? true : false;
            dgvAlert.Rows[4].Cells[0].Value = (config.Parameters.AlertMailMode5.ToString() == "1") ? true : false;
            dgvAlert.Rows[5].Cells[0].Value = (config.Parameters.AlertMailMode6.ToString() == "1") ? true : false;
            dgvAlert.Rows[6].Cells[0].Value = (config.Parameters.AlertMailMode7.ToString() == "1") ? true : false;
            dgvAlert.Rows[7].Cells[0].Value = (config.Parameters.AlertMailMode8.ToString() == "1") ? true : false;
            dgvAlert.Rows[8].Cells[0].Value = (config.Parameters.AlertMailMode9.ToString() == "1") ? true : false;
            dgvAlert.Rows[9].Cells[0].Value = (config.Parameters.AlertMailMode10.ToString() == "1") ? true : false;
            dgvAlert.Rows[10].Cells[0].Value = (config.Parameters.AlertMailMode11.ToString() == "1") ? true : false;
            dgvAlert.Rows[11].Cells[0].Value = (config.Parameters.AlertMailMode12.ToString() == "1") ? true : false;
            dgvAlert.Rows[12].Cells[0].Value = (config.Parameters.AlertMailMode13.ToString() == "1") ? true : false;
            dgvAlert.Rows[13].Cells[0].Value = (config.Parameters.AlertMailMode14.ToString() == "1") ? true : false;
            dgvAlert.Rows[14].Cells[0].Value = (config.Parameters.AlertMailMode15.ToString() == "1") ? true : false;
            dgvAlert.Rows[15].Cells[0].Value = (config.Parameters.AlertMailMode16.ToString() == "1") ? true : false;
            dgvAlert.Rows[16].Cells[0].Value = (config.Parameters.AlertMailMode17.ToString() == "1") ? true : false;
            dgvAlert.Rows[17].Cells[0].Value = (config.Parameters.AlertMailMode18.ToString() == "1") ? true : false;
            dgvAlert.Rows[18].Cells[0].Value = (config.Parameters.AlertMailMode19.ToString() == "1") ? true : false;
            dgvAlert.Rows[19].Cells[0].Value = (config.Parameters.AlertMailMode20.ToString() == "1") ? true : false;

            // The same rule for the SNMP flags in column 1, with parameter N again going to row
            // N-1.
            dgvAlert.Rows[0].Cells[1].Value = (config.Parameters.AlertSnmpMode1.ToString() == "1") ? true : false;
            dgvAlert.Rows[1].Cells[1].Value = (config.Parameters.AlertSnmpMode2.ToString() == "1") ? true : false;
            dgvAlert.Rows[2].Cells[1].Value = (config.Parameters.AlertSnmpMode3.ToString() == "1") ? true : false;
            dgvAlert.Rows[3].Cells[1].Value = (config.Parameters.AlertSnmpMode4.ToString() == "1") ? true : false;
            dgvAlert.Rows[4].Cells[1].Value = (config.Parameters.AlertSnmpMode5.ToString() == "1") ? true : false;
            dgvAlert.Rows[5].Cells[1].Value = (config.Parameters.AlertSnmpMode6.ToString() == "1") ? true : false;
            dgvAlert.Rows[6].Cells[1].Value = (config.Parameters.AlertSnmpMode7.ToString() == "1") ? true : false;
            dgvAlert.Rows[7].Cells[1].Value = (config.Parameters.AlertSnmpMode8.ToString() == "1") ? true : false;
            dgvAlert.Rows[8].Cells[1].Value = (config.Parameters.AlertSnmpMode9.ToString() == "1") ? true : false;
            dgvAlert.Rows[9].Cells[1].Value = (config.Parameters.AlertSnmpMode10.ToString() == "1") ? true : false;
            dgvAlert.Rows[10].Cells[1].Value = (config.Parameters.AlertSnmpMode11.ToString() == "1") ? true : false;
            dgvAlert.Rows[11].Cells[1].Value = (config.Parameters.AlertSnmpMode12.ToString() == "1") ? true : false;
            dgvAlert.Rows[12].Cells[1].Value = (config.Parameters.AlertSnmpMode13.ToString() == "1") ? true : false;
            dgvAlert.Rows[13].Cells[1].Value = (config.Parameters.AlertSnmpMode14.ToString() == "1") ? true : false;
            dgvAlert.Rows[14].Cells[1].Value = (config.Parameters.AlertSnmpMode15.ToString() == "1") ? true : false;
            dgvAlert.Rows[15].Cells[1].Value = (config.Parameters.AlertSnmpMode16.ToString() == "1") ? true : false;
            dgvAlert.Rows[16].Cells[1].Value = (config.Parameters.AlertSnmpMode17.ToString() == "1") ? true : false;
            dgvAlert.Rows[17].Cells[1].Value = (config.Parameters.AlertSnmpMode18.ToString() == "1") ? true : false;
            dgvAlert.Rows[18].Cells[1].Value = (config.Parameters.AlertSnmpMode19.ToString() == "1") ? true : false;
            dgvAlert.Rows[19].Cells[1].Value = (config.Parameters.AlertSnmpMode20.ToString() == "1") ? true : false;
        }
        #endregion

        #region control Events
        /// <summary>
        /// Resets the 40 mail and SNMP flags through SetDefault directly in UserConfig; the
        /// AlertDescription parameters are not touched, so custom descriptions survive. It then
        /// rebuilds the grid and reloads it so the checkboxes show the reset values.
        /// </summary>
        private void FactoryDefaultButton_Click(object sender, EventArgs e)
        {
            // Same cast as in LoadDataToControls; a device of another type throws here before any
            // flag is reset.
            Configset config = ((DALDEBEXDevice)_device).UserConfig;
            config.Parameters.AlertMailMode1.SetDefault();
            config.Parameters.AlertMailMode2.SetDefault();
            config.Parameters.AlertMailMode3.SetDefault();
            config.Parameters.AlertMailMode4.SetDefault();
            config.Parameters.AlertMailMode5.SetDefault();
            config.Parameters.AlertMailMode6.SetDefault();
            config.Parameters.AlertMailMode7.SetDefault();
            config.Parameters.AlertMailMode8.SetDefault();
            config.Parameters.AlertMailMode9.SetDefault();
            config.Parameters.AlertMailMode10.SetDefault();
            config.Parameters.AlertMailMode11.SetDefault();
            config.Parameters.AlertMailMode12.SetDefault();
            config.Parameters.AlertMailMode13.SetDefault();
            config.Parameters.AlertMailMode14.SetDefault();
            config.Parameters.AlertMailMode15.SetDefault();
            config.Parameters.AlertMailMode16.SetDefault();
            config.Parameters.AlertMailMode17.SetDefault();
            config.Parameters.AlertMailMode18.SetDefault();
            config.Parameters.AlertMailMode19.SetDefault();
            config.Parameters.AlertMailMode20.SetDefault();
            config.Parameters.AlertSnmpMode1.SetDefault();
            config.Parameters.AlertSnmpMode2.SetDefault();
            config.Parameters.AlertSnmpMode3.SetDefault();
            config.Parameters.AlertSnmpMode4.SetDefault();
            config.Parameters.AlertSnmpMode5.SetDefault();
            config.Parameters.AlertSnmpMode6.SetDefault();
            config.Parameters.AlertSnmpMode7.SetDefault();
            config.Parameters.AlertSnmpMode8.SetDefault();
            config.Parameters.AlertSnmpMode9.SetDefault();
            config.Parameters.AlertSnmpMode10.SetDefault();
            config.Parameters.AlertSnmpMode11.SetDefault();
            config.Parameters.AlertSnmpMode12.SetDefault();
            config.Parameters.AlertSnmpMode13.SetDefault();
            config.Parameters.AlertSnmpMode14.SetDefault();
            config.Parameters.AlertSnmpMode15.SetDefault();
            config.Parameters.AlertSnmpMode16.SetDefault();
            config.Parameters.AlertSnmpMode17.SetDefault();
            config.Parameters.AlertSnmpMode18.SetDefault();
            config.Parameters.AlertSnmpMode19.SetDefault();
            config.Parameters.AlertSnmpMode20.SetDefault();

            // CurrentCell is null when no cell is current, so the check avoids a
            // NullReferenceException before the highlight is cleared.
            if (dgvAlert.CurrentCell != null)
            {
                dgvAlert.CurrentCell.Selected = false;
            }

            // Rebuilds the same 20 empty rows as the device constructor so LoadDataToControls
            // finds rows 0 to 19 in place.
            dgvAlert.Rows.Clear();
            for (int i = 0; i < 20; i++)
            {
                dgvAlert.Rows.Add();
            }

            // Clears the first-cell highlight again, as the constructor does after adding rows.
            this.dgvAlert.Rows[0].Cells[0].Selected = false;

            // Reads the reset parameters back into the grid; descriptions are reloaded unchanged
            // or with their fallback text.
            LoadDataToControls();
        }
        #endregion

        #region DataGridView Events
        /// <summary>
        /// For a checkbox cell, CellContentClick runs before the clicked box's new state is
        /// committed, so Value still holds the state from before the click and the handler stores
        /// the opposite. For example, if row 3's mail box was ticked (true), a click stores "0"
        /// into AlertMailMode4.
        /// </summary>
        private void dgvAlert_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Throws InvalidCastException on a device that is not a DALDEBEXDevice, as in
            // LoadDataToControls.
            Configset config = ((DALDEBEXDevice)_device).UserConfig;
            // Clicks in column 2, the read-only description, match neither branch and change no
            // parameter; they still reach the commit and deselect steps below.
            if (e.ColumnIndex == 0)
            {
                // Row index rc selects parameter number rc+1, so row 0 is AlertMailMode1 and row
                // 19 is AlertMailMode20.
                int rc = e.RowIndex;
                switch (rc)
                {
                    // If row 0's mail box was clear (false), the click is ticking it, so "1" is
                    // stored.
                    case 0:
                        config.Parameters.AlertMailMode1.FromString((dgvAlert.Rows[0].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 1:
                        config.Parameters.AlertMailMode2.FromString((dgvAlert.Rows[1].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 2:
                        config.Parameters.AlertMailMode3.FromString((dgvAlert.Rows[2].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 3:
                        config.Parameters.AlertMailMode4.FromString((dgvAlert.Rows[3].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 4:
                        config.Parameters.AlertMailMode5.FromString((dgvAlert.Rows[4].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 5:
                        config.Parameters.AlertMailMode6.FromString((dgvAlert.Rows[5].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 6:
                        config.Parameters.AlertMailMode7.FromString((dgvAlert.Rows[6].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 7:
                        config.Parameters.AlertMailMode8.FromString((dgvAlert.Rows[7].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 8:
                        config.Parameters.AlertMailMode9.FromString((dgvAlert.Rows[8].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 9:
                        config.Parameters.AlertMailMode10.FromString((dgvAlert.Rows[9].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 10:
                        config.Parameters.AlertMailMode11.FromString((dgvAlert.Rows[10].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 11:
                        config.Parameters.AlertMailMode12.FromString((dgvAlert.Rows[11].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 12:
                        config.Parameters.AlertMailMode13.FromString((dgvAlert.Rows[12].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 13:
                        config.Parameters.AlertMailMode14.FromString((dgvAlert.Rows[13].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 14:
                        config.Parameters.AlertMailMode15.FromString((dgvAlert.Rows[14].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 15:
                        config.Parameters.AlertMailMode16.FromString((dgvAlert.Rows[15].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 16:
                        config.Parameters.AlertMailMode17.FromString((dgvAlert.Rows[16].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 17:
                        config.Parameters.AlertMailMode18.FromString((dgvAlert.Rows[17].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 18:
                        config.Parameters.AlertMailMode19.FromString((dgvAlert.Rows[18].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 19:
                        config.Parameters.AlertMailMode20.FromString((dgvAlert.Rows[19].Cells[0].Value.Equals(true)) ? "0" : "1");
                        break;
                    // Any index outside 0 to 19, such as -1 for a header, falls here and changes
                    // nothing.
                    default:
                        break;
                }
            }
            else if (e.ColumnIndex == 1)
            {
                // Same pre-click inversion for the SNMP column: a ticked box (true) before the
                // click stores "0", a clear one stores "1".
                int rc = e.RowIndex;
                switch (rc)
                {
                    // Example: with row 0's SNMP box clear, the click stores "1" into
                    // AlertSnmpMode1.
                    case 0:
                        config.Parameters.AlertSnmpMode1.FromString((dgvAlert.Rows[0].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 1:
                        config.Parameters.AlertSnmpMode2.FromString((dgvAlert.Rows[1].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 2:
                        config.Parameters.AlertSnmpMode3.FromString((dgvAlert.Rows[2].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 3:
                        config.Parameters.AlertSnmpMode4.FromString((dgvAlert.Rows[3].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 4:
                        config.Parameters.AlertSnmpMode5.FromString((dgvAlert.Rows[4].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 5:
                        config.Parameters.AlertSnmpMode6.FromString((dgvAlert.Rows[5].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 6:
                        config.Parameters.AlertSnmpMode7.FromString((dgvAlert.Rows[6].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 7:
                        config.Parameters.AlertSnmpMode8.FromString((dgvAlert.Rows[7].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 8:
                        config.Parameters.AlertSnmpMode9.FromString((dgvAlert.Rows[8].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 9:
                        config.Parameters.AlertSnmpMode10.FromString((dgvAlert.Rows[9].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 10:
                        config.Parameters.AlertSnmpMode11.FromString((dgvAlert.Rows[10].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 11:
                        config.Parameters.AlertSnmpMode12.FromString((dgvAlert.Rows[11].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 12:
                        config.Parameters.AlertSnmpMode13.FromString((dgvAlert.Rows[12].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 13:
                        config.Parameters.AlertSnmpMode14.FromString((dgvAlert.Rows[13].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 14:
                        config.Parameters.AlertSnmpMode15.FromString((dgvAlert.Rows[14].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 15:
                        config.Parameters.AlertSnmpMode16.FromString((dgvAlert.Rows[15].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 16:
                        config.Parameters.AlertSnmpMode17.FromString((dgvAlert.Rows[16].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 17:
                        config.Parameters.AlertSnmpMode18.FromString((dgvAlert.Rows[17].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 18:
                        config.Parameters.AlertSnmpMode19.FromString((dgvAlert.Rows[18].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    case 19:
                        config.Parameters.AlertSnmpMode20.FromString((dgvAlert.Rows[19].Cells[1].Value.Equals(true)) ? "0" : "1");
                        break;
                    // As in the mail branch, row indexes outside 0 to 19 leave every SNMP
                    // parameter unchanged.
                    default:
                        break;
                }

            }

            // Commits the toggled checkbox value so the next click reads the state it leaves.
            dgvAlert.CommitEdit(DataGridViewDataErrorContexts.Commit);

            // Clears the highlight after every click, as the constructor and reset handler do,
            // guarding against a null CurrentCell.
            if (dgvAlert.CurrentCell != null)
            {
                dgvAlert.CurrentCell.Selected = false;
            }

        }
        #endregion
        #endregion
    }
}
