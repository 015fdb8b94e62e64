/*
 * Backs a dialog page for editing a device's alert parameters. On the first relate, the active
 * alert parameters in the user config are collected into a table keyed by display name, and that
 * name also fills the selector. Choosing an entry maps the four edit controls to that alert
 * through _relations and reloads them through the base class. An overview list shows every active
 * alert with its repeat interval and text; it is rebuilt on load and whenever tab 0 is selected.
 * One checkbox maps to the notification method value, and the factory default button resets the
 * active alerts and that method, then reloads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Quabedor.DALDEBEX.Core.Configuration;
using Quabedor.DALDEBEX.Core.Configuration.Parameter;
using Quabedor.DALDEBEX.Core.UserInterface;
using Quabedor.Shared;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.DALDEBEX.Core.Device;

namespace Quabedor.DALDEBEX.Core.UserInterface
{
    /// <summary>
    /// Summary description for AlertsSubsystemDlg.
    /// </summary>
    public class AlertsSubsystemDlg : SubsystemDlgBase
    {
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        /// <summary>
        /// Maps the display name built in FillAlertSelectCombo to its AlertParameterBase; selector
        /// text is used as the lookup key.
        /// </summary>
        private Hashtable _alertsHashTable = new Hashtable();
        private ComboBox cmbSelectAlert;
        private Infragistics.Win.Misc.UltraButton btnFactoryDefault;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Infragistics.Win.Misc.UltraGroupBox gbAlertSettings;
        private CheckBox chkEnabled;
        private ComboBox cmbUnit;
        private TextBox txtText;
        private TextBox txtRepeat;
        private Label label3;
        private Label label2;
        private Label label1;
        private Infragistics.Win.Misc.UltraGroupBox groupBox2;
        private CheckBox chkSnmpNot;
        private Label label4;
        private Label label5;
        private IContainer components;

        public AlertsSubsystemDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device"></param>
        /// <param name="title"></param>
        public AlertsSubsystemDlg(IDevice device, string title)
            : base(device, title)
		{
			InitializeComponent();
		}
		
	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    protected override void Dispose( bool disposing )
        {
	        if (disposing && components != null)
	        {
		        components.Dispose();
	        }
	        base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertsSubsystemDlg));
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Enabled");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Repeat");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Unit");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Text");
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.label4 = new System.Windows.Forms.Label();
			this.gbAlertSettings = new Infragistics.Win.Misc.UltraGroupBox();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.cmbUnit = new System.Windows.Forms.ComboBox();
			this.txtText = new System.Windows.Forms.TextBox();
			this.txtRepeat = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnFactoryDefault = new Infragistics.Win.Misc.UltraButton();
			this.cmbSelectAlert = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.chkSnmpNot = new System.Windows.Forms.CheckBox();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.label5 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbAlertSettings)).BeginInit();
			this.gbAlertSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
			this.groupBox2.SuspendLayout();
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
			this.TabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl3, 0);
			this.TabControl.Controls.SetChildIndex(this.ultraTabPageControl2, 0);
			this.TabControl.Controls.SetChildIndex(this.ultraTabSharedControlsPage2, 0);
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
			this.ultraTabPageControl2.Controls.Add(this.label5);
			this.ultraTabPageControl2.Controls.Add(this.listView1);
			resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.label4);
			this.ultraTabPageControl3.Controls.Add(this.gbAlertSettings);
			this.ultraTabPageControl3.Controls.Add(this.btnFactoryDefault);
			this.ultraTabPageControl3.Controls.Add(this.cmbSelectAlert);
			this.ultraTabPageControl3.Controls.Add(this.groupBox2);
			resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// gbAlertSettings
			// 
			this.gbAlertSettings.Controls.Add(this.chkEnabled);
			this.gbAlertSettings.Controls.Add(this.cmbUnit);
			this.gbAlertSettings.Controls.Add(this.txtText);
			this.gbAlertSettings.Controls.Add(this.txtRepeat);
			this.gbAlertSettings.Controls.Add(this.label3);
			this.gbAlertSettings.Controls.Add(this.label2);
			this.gbAlertSettings.Controls.Add(this.label1);
			resources.ApplyResources(this.gbAlertSettings, "gbAlertSettings");
			this.gbAlertSettings.Name = "gbAlertSettings";
			// 
			// chkEnabled
			// 
			resources.ApplyResources(this.chkEnabled, "chkEnabled");
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
			// 
			// cmbUnit
			// 
			this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbUnit, "cmbUnit");
			this.cmbUnit.Items.AddRange(new object[] {
            resources.GetString("cmbUnit.Items"),
            resources.GetString("cmbUnit.Items1")});
			this.cmbUnit.Name = "cmbUnit";
			// 
			// txtText
			// 
			resources.ApplyResources(this.txtText, "txtText");
			this.txtText.Name = "txtText";
			// 
			// txtRepeat
			// 
			resources.ApplyResources(this.txtRepeat, "txtRepeat");
			this.txtRepeat.Name = "txtRepeat";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btnFactoryDefault
			// 
			this.btnFactoryDefault.BackColorInternal = System.Drawing.SystemColors.Control;
			this.btnFactoryDefault.CausesValidation = false;
			resources.ApplyResources(this.btnFactoryDefault, "btnFactoryDefault");
			this.btnFactoryDefault.Name = "btnFactoryDefault";
			this.btnFactoryDefault.Click += new System.EventHandler(this.FactoryDefaultButton_Click);
			// 
			// cmbSelectAlert
			// 
			this.cmbSelectAlert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbSelectAlert, "cmbSelectAlert");
			this.cmbSelectAlert.Items.AddRange(new object[] {
            resources.GetString("cmbSelectAlert.Items"),
            resources.GetString("cmbSelectAlert.Items1"),
            resources.GetString("cmbSelectAlert.Items2"),
            resources.GetString("cmbSelectAlert.Items3"),
            resources.GetString("cmbSelectAlert.Items4"),
            resources.GetString("cmbSelectAlert.Items5"),
            resources.GetString("cmbSelectAlert.Items6"),
            resources.GetString("cmbSelectAlert.Items7")});
			this.cmbSelectAlert.Name = "cmbSelectAlert";
			this.cmbSelectAlert.SelectedIndexChanged += new System.EventHandler(this.cmbSelectAlert_SelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkSnmpNot);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			// 
			// chkSnmpNot
			// 
			resources.ApplyResources(this.chkSnmpNot, "chkSnmpNot");
			this.chkSnmpNot.Name = "chkSnmpNot";
			this.chkSnmpNot.CheckedChanged += new System.EventHandler(this.chkSnmpNot_CheckedChanged);
			// 
			// ultraDataSource1
			// 
			ultraDataColumn6.DataType = typeof(bool);
			ultraDataColumn6.DefaultValue = false;
			ultraDataColumn8.DataType = typeof(short);
			ultraDataColumn8.DefaultValue = ((short)(1));
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10});
			// 
			// listView1
			// 
			this.listView1.AutoArrange = false;
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.CheckBoxes = true;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			resources.ApplyResources(this.listView1, "listView1");
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.TabStop = false;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// AlertsSubsystemDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "AlertsSubsystemDlg";
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbAlertSettings)).EndInit();
			this.gbAlertSettings.ResumeLayout(false);
			this.gbAlertSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

        /// <summary>
        /// Fill alert selection combo with alerts
        /// </summary>
        private void FillAlertSelectCombo()
        {
            // The name comes from the type name, e.g. AlertOutOfPaperParameter gives OutOfPaper,
            // then "Out Of Paper", then "Out of Paper". Hashtable.Add throws if two active alerts
            // produce the same name.
            this.cmbSelectAlert.Items.Clear();
            Configset config = ((DALDEBEXDevice)_device).UserConfig;

            string alertType;
            foreach (IParameter parameter in config.Parameters.GetParameters())
            {
                if (parameter is AlertParameterBase && parameter.Active)
                {
                    alertType = System.Text.RegularExpressions.Regex.Match(parameter.GetType().Name, @"Alert(\w+)Parameter").Groups[1].Value;
                    alertType = System.Text.RegularExpressions.Regex.Replace(alertType, @"(?<=[a-z])([A-Z])", " $1");
					alertType = alertType.Replace("Of", "of");

                    _alertsHashTable.Add(alertType, parameter);
                    cmbSelectAlert.Items.Add(alertType);
                }
            }

			// Raises SelectedIndexChanged, which binds the controls to the first alert. With no
			// active alert parameters the list is empty and this assignment throws
			// ArgumentOutOfRangeException.
			cmbSelectAlert.SelectedIndex = 0;			
        }

        protected override void RelateControlAndParameters()
        {
            // The table is filled only once, so later relates reuse the names and parameters found
            // on the first call.
            if (_alertsHashTable.Count == 0)
            {
                FillAlertSelectCombo();
            }

            Configset config = ((DALDEBEXDevice)_device).UserConfig;
			RelateControlAndParameters((AlertParameterBase)_alertsHashTable[cmbSelectAlert.Text]);
        }


        private void RelateControlAndParameters(AlertParameterBase alertObj)
        {
            Configset config = ((DALDEBEXDevice)_device).UserConfig;
            // Clearing first keeps only the selected alert's four parameters bound. The call below
            // is the base load, not this class's override, so the overview list and SNMP checkbox
            // are left as they are.
            _relations.Clear();

            _relations.Add(this.txtRepeat, alertObj.AlertRepeat);
            _relations.Add(this.cmbUnit, alertObj.AlertUnit);
            _relations.Add(this.txtText, alertObj.AlertText);
            _relations.Add(this.chkEnabled, alertObj.AlertEnabled);

            base.LoadDataToControls();
        }

        /// <summary>
        /// Load parameter data to form
        /// </summary>
        protected override void LoadDataToControls()
        {
            base.LoadDataToControls();
            // The overview list shows the printer's alerts from the start, as after a tab change.
            UpdateGeneralInfo();
            // Value 0 clears the box and 1 checks it. Value 2 checks it with the handler detached,
            // so chkSnmpNot_CheckedChanged cannot rewrite the stored value as 1. Any other value
            // leaves the box unchanged.
            switch (((DALDEBEXDevice)_device).UserConfig.Parameters.AlertNotificationMethod.Value)
            {
            	case 0:
					this.chkSnmpNot.Checked = false;
    				break;
				case 1:
					this.chkSnmpNot.Checked = true;
        			break;
                case 2:
                    this.chkSnmpNot.CheckedChanged -= new System.EventHandler(this.chkSnmpNot_CheckedChanged);
                    this.chkSnmpNot.Checked = true;
                    this.chkSnmpNot.CheckedChanged += new System.EventHandler(this.chkSnmpNot_CheckedChanged);
        			break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Factory default button pushed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FactoryDefaultButton_Click(object sender, EventArgs e)
        {
			// Only active alerts are reset, matching the set shown in the selector. The final
			// reload refreshes the bound controls, the overview list and the SNMP checkbox.
			foreach(IParameter parameter in _alertsHashTable.Values)
			{
            	if (parameter.Active)
                {
					parameter.SetDefault();
                }
			}
			((DALDEBEXDevice)_device).UserConfig.Parameters.AlertNotificationMethod.SetDefault();

            //Reload data to controls
            LoadDataToControls();
        }

        /// <summary>
        /// Refresh the general info table when the first tab is selected
        /// </summary>
        private void TabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Index 0 is the tab holding the overview list, so its rows reflect edits made on the
            // alert settings tab.
            if (e.Tab.Index == 0)
            {
                UpdateGeneralInfo();
            }
        }

        /// <summary>
        /// Update general info table
        /// </summary>
        private void UpdateGeneralInfo()
        {
            this.listView1.Items.Clear();
            Configset config = ((DALDEBEXDevice)_device).UserConfig;

            foreach (IParameter parameter in config.Parameters.GetParameters())
            {
                if (parameter is AlertParameterBase && parameter.Active)
                {
                    AlertParameterBase alertObj = (AlertParameterBase)parameter;

                    // Unlike the selector, the "Of" word is not lowercased here, so a row may read
                    // "Out Of Paper" where the selector shows "Out of Paper".
                    string alertType = System.Text.RegularExpressions.Regex.Match(parameter.GetType().Name, @"Alert(\w+)Parameter").Groups[1].Value;
                    alertType = System.Text.RegularExpressions.Regex.Replace(alertType, @"(?<=[a-z])([A-Z])", " $1");

                    string enabled = alertObj.AlertEnabled.ToString();
                    string repeat = alertObj.AlertRepeat.ToString();
                    string units = alertObj.AlertUnit.ToString();
                    string text = alertObj.AlertText.ToString();
                    
                    // With repeat 5 and a unit text of "minutes", the second column reads "Every 5
                    // minutes".
                    ListViewItem item = new ListViewItem(new string[] { alertType, string.Format("Every {0} {1}", repeat, units), text });
                    // The row is ticked only when the parameter's text is exactly "enabled", the
                    // same string chkEnabled_CheckedChanged stores in the checkbox Tag.
                    item.Checked = (enabled == "enabled");
                    this.listView1.Items.Add(item);
                }
            }
        }

        private void cmbSelectAlert_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selector text is the table key, so the combo items and the table must come from
            // the same FillAlertSelectCombo pass.
            string key = this.cmbSelectAlert.Text;
            AlertParameterBase alertObj = (AlertParameterBase)_alertsHashTable[key];
            RelateControlAndParameters(alertObj);

            // The group box caption follows the selected alert, e.g. "Paper Out settings".
            this.gbAlertSettings.Text = string.Format("{0} settings", this.cmbSelectAlert.Text);
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
        	((Control)sender).Tag = (((CheckBox)sender).Checked) ? "enabled" : "disabled";
        }
        private void chkSnmpNot_CheckedChanged(object sender, EventArgs e)
        {
			// Unchecking is undone at once. The re-check raises this event again, so
			// SetNotificationOptions runs in the nested call and again here, writing 1 both times.
			if (this.chkSnmpNot.Checked == false)
            {
                this.chkSnmpNot.Checked = true;
			}
         	SetNotificationOptions();
		}

		/// <summary>
        /// Updates notification options for all the parameters 
        /// </summary>
		public void SetNotificationOptions()
		{
            Configset config = ((DALDEBEXDevice)_device).UserConfig;           

            // Only 0 or 1 is written, so a stored value of 2 is replaced by 1 when this runs.
            int value = 0;
            if(chkSnmpNot.Checked)
            {
                value = 1;
            }
             
			config.Parameters.AlertNotificationMethod.Value = value;  
            
		}
    }
}
