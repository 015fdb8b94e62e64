using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Quabedor.Shared;
using Quabedor.PrireVex.Core.Configuration.Parameter;
using Quabedor.PrireVex.Core.Device;

namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// Base for subsystem settings dialogs. Subclasses fill _relations in
	/// RelateControlAndParameters; each relation binds one control to one parameter that is loaded,
	/// validated and written back on Validated.
	/// </summary>
	public class SubsystemDlgBase : System.Windows.Forms.Form
	{
		protected Infragistics.Win.UltraWinTabControl.UltraTabControl TabControl;
		protected Infragistics.Win.Misc.UltraButton AcceptButton;
		protected Infragistics.Win.Misc.UltraButton ApplyButton;
		protected Infragistics.Win.Misc.UltraButton DiscardButton;
		protected System.Windows.Forms.ErrorProvider errorProvider;
		protected Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		protected Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		protected internal Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;

		protected string _title;
		protected IDevice _device;
		protected Infragistics.Win.Misc.UltraButton BackButton;
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubsystemDlgBase));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.TabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.AcceptButton = new Infragistics.Win.Misc.UltraButton();
            this.DiscardButton = new Infragistics.Win.Misc.UltraButton();
            this.ApplyButton = new Infragistics.Win.Misc.UltraButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.BackButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // ultraTabPageControl1
            // 
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // TabControl
            // 
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Controls.Add(this.ultraTabPageControl2);
            this.TabControl.Controls.Add(this.ultraTabSharedControlsPage2);
            this.TabControl.Name = "TabControl";
            this.TabControl.SharedControlsPage = this.ultraTabSharedControlsPage2;
            ultraTab1.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            this.TabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.TabControl.TabsPerRow = 5;
            // 
            // ultraTabSharedControlsPage2
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // AcceptButton
            // 
            resources.ApplyResources(this.AcceptButton, "AcceptButton");
            this.AcceptButton.Name = "AcceptButton";
            this.AcceptButton.Click += new System.EventHandler(this.AcceptButton_Click);
            // 
            // DiscardButton
            // 
            resources.ApplyResources(this.DiscardButton, "DiscardButton");
            this.DiscardButton.CausesValidation = false;
            this.DiscardButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DiscardButton.Name = "DiscardButton";
            this.DiscardButton.Click += new System.EventHandler(this.DiscardButton_Click);
            // 
            // ApplyButton
            // 
            resources.ApplyResources(this.ApplyButton, "ApplyButton");
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // BackButton
            // 
            resources.ApplyResources(this.BackButton, "BackButton");
            this.BackButton.Name = "BackButton";
            // 
            // SubsystemDlgBase
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.ApplyButton);
            this.Controls.Add(this.DiscardButton);
            this.Controls.Add(this.AcceptButton);
            this.Controls.Add(this.TabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubsystemDlgBase";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

		}

		protected Relations _relations = new Relations();

		public SubsystemDlgBase()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="device"></param>
		/// <param name="title"></param>
		public SubsystemDlgBase(IDevice device, string title)
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_device = device;
			_title = title;

			// Apply is disabled while offline; ApplyButton_Click still falls back to Accept in
			// that state.
			ApplyButton.Enabled = device.CurrentConnection.CommType != CommType.Disconnected;
		}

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

		public void RemoveTab(Infragistics.Win.UltraWinTabControl.UltraTab tab)
		{
			TabControl.Tabs.Remove (tab);
		}

		protected virtual void LoadDataToControls()
		{
			foreach (Relation rel in _relations)
			{
				if ((rel.Ctl is ComboBox) && (rel.Param is EnumeratedParameterBase))
				{
					ComboBox ctl = (ComboBox)rel.Ctl;
					EnumeratedParameterBase tmpEnumParam = (EnumeratedParameterBase)rel.Param;
					
					ctl.Items.Clear();
					ctl.Items.AddRange(tmpEnumParam.GetPresentationValues());
					// The parameter value is used directly as the item index, so it must lie
					// within the presentation values.
					ctl.SelectedIndex = tmpEnumParam.Value;
				}
				else if ((rel.Ctl is TrackBar) && (rel.Param is IntegerParameterBase))
				{
					TrackBar ctl = (TrackBar)rel.Ctl;
					IntegerParameterBase tmpParam = (IntegerParameterBase) rel.Param;
					
					// Range is set before Value so the new value is checked against the
					// parameter's own bounds; TrackBar throws if Value falls outside them.
					ctl.Minimum = tmpParam.MinValue;
					ctl.Maximum = tmpParam.MaxValue;
                    ctl.Value   = tmpParam.Value;
				}
				else if ((rel.Ctl is UltraOptionSet) && (rel.Param is IntegerParameterBase))
				{
					UltraOptionSet ctl = (UltraOptionSet)rel.Ctl;
					IntegerParameterBase tmpParam = (IntegerParameterBase) rel.Param;

					ctl.CheckedIndex = tmpParam.Value;
				}
				else if ((rel.Ctl is CheckBox) && (rel.Param is EnumeratedParameterBase))
				{
					// Only two-valued enums drive a check box: 1 is checked, anything else
					// unchecked. Other sizes leave the control as it was.
					if (((EnumeratedParameterBase) rel.Param).GetEnumNames().Length == 2)
					{
						CheckBox ctl = (CheckBox)rel.Ctl;
						EnumeratedParameterBase tmpParam = (EnumeratedParameterBase) rel.Param;

						ctl.Checked = (tmpParam.Value == 1 ? true : false);
					}
				}
				else if ((rel.Ctl is Infragistics.Win.UltraWinEditors.UltraCheckEditor) &&
					(rel.Param is EnumeratedParameterBase))
				{
					if (((EnumeratedParameterBase)rel.Param).GetEnumNames().Length == 2)
					{						
						UltraCheckEditor ctl = (UltraCheckEditor)rel.Ctl;
						EnumeratedParameterBase tmpParam = (EnumeratedParameterBase)rel.Param;

						ctl.Checked = (tmpParam.Value == 1 ? true : false);
					}
				}
				else
				{
					// Any other control and parameter pairing shows the parameter's text form.
					rel.Ctl.Text = rel.Param.ToString();
				}
			}
		}

		protected virtual void RelateControlAndParameters()
		{

		}


		private void Form_Load(object sender, System.EventArgs e)
		{
			Text = _title;
			// Relations must exist before loading and before handlers are attached; only controls
			// related at this point get validation.
			RelateControlAndParameters();
			LoadDataToControls();

			foreach (Relation rel in _relations)
			{
				rel.Ctl.Validated += new EventHandler(Control_Validated);
				rel.Ctl.Validating += new System.ComponentModel.CancelEventHandler(Control_Validating);
				rel.Ctl.KeyPress += new KeyPressEventHandler(Control_KeyPress);
			}
		}

		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A close already cancelled (for example by validation) leaves the dialog open and bound.
			if (e.Cancel)
				return;
			foreach (Relation rel in _relations)
			{
				rel.Ctl.Validated -= new EventHandler(Control_Validated);
				rel.Ctl.Validating -= new System.ComponentModel.CancelEventHandler(Control_Validating);
				rel.Ctl.KeyPress -= new KeyPressEventHandler(Control_KeyPress);
			}

			_relations.Clear();
		}

		private void Control_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Control ctl = (Control)sender;
			Relation rel = _relations.Locate(ctl);
            string value;

			if (sender is UltraOptionSet)
				value = ((UltraOptionSet)sender).Value.ToString();
			else
			{
				// A string Tag is validated and stored in place of the displayed text.
				if (ctl.Tag is string)
					value = (string)ctl.Tag;
				else
					value = ctl.Text;
			}

			if (rel.Param.IsValid(value))
			{
				errorProvider.SetError(ctl, "");
			}
			else
			{
				// Cancelling keeps focus on the control until its input passes; the parameter
				// description becomes the error text.
				e.Cancel = true;
				errorProvider.SetError(ctl, rel.Param.Description);
			}
		}
        
		protected void Control_Validated(object sender, EventArgs e)
		{
			Control ctl = (Control)sender;
			Relation rel = _relations.Locate(ctl);
            string value;
			
			if (sender is UltraOptionSet)
				value = ((UltraOptionSet)sender).Value.ToString();
			else
			{
				if (ctl.Tag is string)
					value = (string)ctl.Tag;
				else
					value = ctl.Text;
			}

			// Validated only follows an uncancelled Validating, so FromString receives a value
			// IsValid accepted.
			rel.Param.FromString(value);
		}

		private void Control_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Escape on a flagged control restores text editors to the stored value; for other
			// control types the key is swallowed and nothing is restored.
			if (e.KeyChar == 27) // escape
			{
				if (errorProvider.GetError((Control)sender).Length > 0)
				{
					Control ctl = (Control)sender;
					Relation rel = _relations.Locate(ctl);

					if (ctl is UltraTextEditor)
					{
						ctl.Text = rel.Param.ToString ();
						errorProvider.SetError(ctl, "");
						(ctl as UltraTextEditor).SelectAll ();
					}

					e.Handled = true;
				}
			}
		}

		protected virtual void ApplyButton_Click(object sender, System.EventArgs e)
		{
			if (_device.CurrentConnection.CommType != CommType.Disconnected)
			{
				((IDialog)_device).Apply();
			}
			else
				((IDialog)_device).Accept();
		}

		protected virtual void AcceptButton_Click(object sender, System.EventArgs e)
		{
			Close();
			((IDialog)_device).Accept();
		}
		
		protected virtual void DiscardButton_Click(object sender, System.EventArgs e)
		{
			Close();
			((IDialog)_device).Discard();
		}

		/// <summary>
		/// Only parameters bound to controls on the active tab are reset, but every control is
		/// reloaded.
		/// </summary>
		protected virtual void FactoryDefault_Click(object sender, System.EventArgs e)
		{
			Control ctl = TabControl.ActiveTab.TabPage;
			
			SetDefault(ctl);
			LoadDataToControls();
		}

		private void SetDefault(Control ctl)
		{
			// Children are reset first; controls without a relation are passed through without
			// change.
			foreach (Control c in ctl.Controls)
				SetDefault (c);

			Relation rel = _relations.Locate(ctl);

			if (rel != null)
			{
				IParameter param = rel.Param;
				
				if (param != null)
					param.SetDefault();
			}
		}
	}
}
