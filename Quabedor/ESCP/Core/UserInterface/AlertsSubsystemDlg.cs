using System.Windows.Forms;
using Quabedor.ESCP.Core.Device;
using Quabedor.ESCP.Core.Configuration.Parameter;

namespace Quabedor.ESCP.Core.UserInterface
{
	///	<summary>
	///	Alerts dialog: for each printer condition whether an alert is sent, after how many
	///	occurrences or what time unit, and the alert text; plus how alerts are sent.
	///	</summary>
	public class AlertsSubsystemDlg : SubsystemDlgBase
	{
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private TableLayoutPanel alertsTable;
		private ComboBox AlertNotificationMethod;

		public AlertsSubsystemDlg()
		{
			InitializeComponent();
		}

		public AlertsSubsystemDlg(Quabedor.Shared.IDevice device, string title) : base(device, title)
		{
			InitializeComponent();
			// As in the other subsystem dialogs, the device constructor drops the tab at index 0.
			TabControl.Tabs.RemoveAt(0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.alertsTable = new TableLayoutPanel();
			this.AlertNotificationMethod = new ComboBox();
			this.ultraTabPageControl3.SuspendLayout();
			this.SuspendLayout();
			// 
			// alertsTable
			// 
			this.alertsTable.ColumnCount = 4;
			this.alertsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
			this.alertsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
			this.alertsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
			this.alertsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.alertsTable.Dock = DockStyle.Fill;
			this.alertsTable.AutoScroll = true;
			this.alertsTable.Name = "alertsTable";
			this.alertsTable.Controls.Add(NewLabel("Condition"), 0, 0);
			this.alertsTable.Controls.Add(NewLabel("Send alert"), 1, 0);
			this.alertsTable.Controls.Add(NewLabel("Repeat / unit"), 2, 0);
			this.alertsTable.Controls.Add(NewLabel("Alert text"), 3, 0);
			// 
			// AlertNotificationMethod
			// 
			this.AlertNotificationMethod.DropDownStyle = ComboBoxStyle.DropDownList;
			this.AlertNotificationMethod.Dock = DockStyle.Bottom;
			this.AlertNotificationMethod.Name = "AlertNotificationMethod";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.alertsTable);
			this.ultraTabPageControl3.Controls.Add(this.AlertNotificationMethod);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.ultraTabPageControl3);
			ultraTab1.TabPage = this.ultraTabPageControl3;
			ultraTab1.Text = "Alerts";
			this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab1 });
			// 
			// AlertsSubsystemDlg
			// 
			this.Name = "AlertsSubsystemDlg";
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private static Label NewLabel(string text)
		{
			Label label = new Label();
			label.Text = text;
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Left;
			return label;
		}

		///	<summary>
		///	One row per alert the printer model has (Active): its enabled state, repeat count and
		///	unit, and its text.
		///	</summary>
		protected override void RelateControlAndParameters()
		{
			ParameterCol p = ((ESCPDevice)this._device).UserConfig.Parameters;

			AddAlertRow("Printhead lifted", p.AlertHeadLifted);
			AddAlertRow("Label not taken", p.AlertLabelNotTaken);
			AddAlertRow("Cutter error", p.AlertCutterError);
			AddAlertRow("Out of ribbon", p.AlertOutOfRibbon);
			AddAlertRow("Out of paper", p.AlertOutOfPaper);
			AddAlertRow("Ribbon low", p.AlertRibbonLow);
			AddAlertRow("Pause mode", p.AlertPauseMode);
			AddAlertRow("Setup mode", p.AlertSetupMode);
			AddAlertRow("Error condition", p.AlertErrorCondition);
			AddAlertRow("Application break", p.AlertApplicationBreak);
			AddAlertRow("Print job complete", p.AlertPrintJobComplete);
			AddAlertRow("Odometer count", p.AlertOdometerCount1);
			AddAlertRow("Door open", p.AlertDoorOpen);

			if (p.AlertNotificationMethod.Active)
				_relations.Add(AlertNotificationMethod, p.AlertNotificationMethod);
			else
				AlertNotificationMethod.Visible = false;
		}

		private void AddAlertRow(string condition, AlertParameterBase alert)
		{
			if (!alert.Active)
				return;

			int row = alertsTable.RowCount;
			alertsTable.RowCount = row + 1;

			ComboBox enabled = new ComboBox();
			enabled.DropDownStyle = ComboBoxStyle.DropDownList;
			ComboBox unit = new ComboBox();
			unit.DropDownStyle = ComboBoxStyle.DropDownList;
			TextBox repeat = new TextBox();
			repeat.Width = 40;
			TextBox text = new TextBox();
			text.Dock = DockStyle.Fill;

			FlowLayoutPanel repeatUnit = new FlowLayoutPanel();
			repeatUnit.AutoSize = true;
			repeatUnit.Controls.Add(repeat);
			repeatUnit.Controls.Add(unit);

			alertsTable.Controls.Add(NewLabel(condition), 0, row);
			alertsTable.Controls.Add(enabled, 1, row);
			alertsTable.Controls.Add(repeatUnit, 2, row);
			alertsTable.Controls.Add(text, 3, row);

			_relations.Add(enabled, alert.AlertEnabled);
			_relations.Add(repeat, alert.AlertRepeat);
			_relations.Add(unit, alert.AlertUnit);
			_relations.Add(text, alert.AlertText);
		}
	}
}
