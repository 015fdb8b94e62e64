/*
 * Binds on-screen controls to device parameters and keeps the two in step while the dialog is
 * open. A subclass fills _relations in RelateControlAndParameters. Form_Load then pushes each
 * parameter's value into its control and hooks validation and key handlers onto every bound
 * control. Validating checks the entered text against the parameter and keeps focus on a bad
 * entry; Validated writes an accepted entry back with FromString. The buttons pass Apply, Accept
 * or Discard to the device through IDialog, and Form_Closing unhooks the handlers and empties
 * _relations.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Communication;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public class SubsystemDlgBase : System.Windows.Forms.Form
	{
        /// <summary>
        /// Pairs each control with its parameter; the event handlers find the pair by control
        /// through Locate, and Form_Closing clears it.
        /// </summary>
        protected Quabedor.Fingerprint.Core.UserInterface.Relations _relations = new Quabedor.Fingerprint.Core.UserInterface.Relations();
        protected Infragistics.Win.UltraWinTabControl.UltraTabControl TabControl;
        protected Infragistics.Win.Misc.UltraButton AcceptButton;
        protected Infragistics.Win.Misc.UltraButton ApplyButton;
        protected Infragistics.Win.Misc.UltraButton DiscardButton;
        protected System.Windows.Forms.ErrorProvider errorProvider;
        protected Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        protected Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        protected Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        protected internal Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        protected String _title;
        /// <summary>
        /// Set only by the two-argument constructor; the button handlers cast it to IDialog.
        /// </summary>
        protected IDevice _device;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Leaves _device and _title null.
		/// </summary>
		public SubsystemDlgBase()
		{
            InitializeComponent();
		}
        public SubsystemDlgBase(IDevice device, String title)
        {
            InitializeComponent();
            _device = device;
            _title = title;
            // Uses the same CommType test as ApplyButton_Click, so Apply is available only on
            // connections other than CommType.Connect.
            ApplyButton.Enabled = device.CurrentConnection.CommType != CommType.Connect;
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// For each relation, the first branch whose control type and parameter type both match
        /// sets the control; any other pair gets the parameter's ToString as its Text. Form_Load
        /// calls it, and FactoryDefault_Click calls it again after resetting.
        /// </summary>
        protected virtual void LoadDataToControls()
        {
			foreach(Relation relation in _relations)
			{
                if (relation.Ctl is ComboBox && relation.Param is EnumeratedParameterBase)
                {
                    ComboBox comboBox = (ComboBox)relation.Ctl;
                    EnumeratedParameterBase param = (EnumeratedParameterBase)relation.Param;
                    // Clearing first stops repeated loads from duplicating entries; the
                    // parameter's Value is then used as an index, so Value 2 selects the third
                    // presentation value.
                    comboBox.Items.Clear();
                    comboBox.Items.AddRange(param.GetPresentationValues());
                    comboBox.SelectedIndex = param.Value;
                }
                else if (relation.Ctl is TrackBar && relation.Param is IntegerParameterBase)
                {
                    TrackBar trackBar = (TrackBar)relation.Ctl;
                    IntegerParameterBase param = (IntegerParameterBase)relation.Param;
                    // The range is set before Value because a TrackBar rejects a Value outside
                    // Minimum..Maximum.
                    trackBar.Minimum = param.MinValue;
                    trackBar.Maximum = param.MaxValue;
                    trackBar.Value = param.Value;
                }
                else if (relation.Ctl is Infragistics.Win.UltraWinEditors.UltraOptionSet && relation.Param is IntegerParameterBase)
                {
                    Infragistics.Win.UltraWinEditors.UltraOptionSet optionSet = (Infragistics.Win.UltraWinEditors.UltraOptionSet)relation.Ctl;
                    IntegerParameterBase param = (IntegerParameterBase)relation.Param;
                    optionSet.CheckedIndex = param.Value;
                }
                else if (relation.Ctl is CheckBox && relation.Param is EnumeratedParameterBase)
                {
                    // Only a two-name enumeration drives a check box: Value 1 checks it and any
                    // other value clears it; with another name count the control is left as it is.
                    if (((EnumeratedParameterBase)relation.Param).GetEnumNames().Length == 2)
                    {
                        CheckBox checkBox = (CheckBox)relation.Ctl;
                        EnumeratedParameterBase param = (EnumeratedParameterBase)relation.Param;
                        checkBox.Checked = param.Value == 1;
                    }
                }
                else if (relation.Ctl is Infragistics.Win.UltraWinEditors.UltraCheckEditor && relation.Param is EnumeratedParameterBase)
                {
                    if (((EnumeratedParameterBase)relation.Param).GetEnumNames().Length == 2)
                    {
                        Infragistics.Win.UltraWinEditors.UltraCheckEditor checkBox = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)relation.Ctl;
                        EnumeratedParameterBase param = (EnumeratedParameterBase)relation.Param;
                        checkBox.Checked = param.Value == 1;
                    }
                }
                else
                {
                    // Fallback for text-style controls.
                    relation.Ctl.Text = relation.Param.ToString();
                }
			}
        }

        /// <summary>
        /// Subclasses add their control/parameter pairs here; the base adds none, so without an
        /// override nothing is bound.
        /// </summary>
        protected virtual void RelateControlAndParameters()
        {
        }

		private void Form_Load(object sender, System.EventArgs e)
		{
            Text = _title;

            // Relations must exist before loading and before the handler loop below, since both
            // walk _relations.
            RelateControlAndParameters();
            LoadDataToControls();

			foreach(Relation relation in _relations)
			{
				// WinForms raises Validating before Validated and skips Validated when Validating
				// cancels, so a rejected entry never reaches the parameter.
				relation.Ctl.Validated += new EventHandler(Control_Validated);
				relation.Ctl.Validating += new CancelEventHandler(Control_Validating);
				relation.Ctl.KeyPress += new KeyPressEventHandler(Control_KeyPress);
			}
		}

		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A close already cancelled (for example by validation) leaves the dialog open and bound.
			if (e.Cancel)
			{
				return;
			}
			foreach(Relation relation in _relations)
			{
				// Removing a freshly built delegate works because delegates compare equal by
				// target and method.
				relation.Ctl.Validated -= new EventHandler(Control_Validated);
				relation.Ctl.Validating -= new System.ComponentModel.CancelEventHandler(Control_Validating);
				relation.Ctl.KeyPress -= new KeyPressEventHandler(Control_KeyPress);
			}

			_relations.Clear();
		}

		/// <summary>
		/// Picks the value to check in this order: an option set's Value, then a string Tag, then
		/// Text; Control_Validated must use the same order.
		/// </summary>
		private void Control_Validating(object sender, CancelEventArgs e)
		{
			Control ctl = (Control)sender;
			Relation relation = _relations.Locate(ctl);

            String value;
            if (sender is Infragistics.Win.UltraWinEditors.UltraOptionSet)
            {
                value = ((Infragistics.Win.UltraWinEditors.UltraOptionSet)sender).Value.ToString();
            }
            else if (ctl.Tag is String)
            {
                value = (String)ctl.Tag;
            }
            else
            {
                value = ctl.Text;
            }
			if(relation.Param.IsValid(value))
			{
				// An empty message removes the error icon, which Control_KeyPress reads to decide
				// whether Escape acts.
				errorProvider.SetError(ctl, "");
			}
			else
			{
				// Cancelling keeps focus in the control until the entry passes IsValid.
				e.Cancel = true;
                errorProvider.SetError(ctl, relation.Param.Description);
            }
		}

        private void Control_Validated(object sender, EventArgs e)
        {
            Control ctl = (Control)sender;
            Relation relation = _relations.Locate(ctl);
            
            String value;
            if (sender is Infragistics.Win.UltraWinEditors.UltraOptionSet)
            {
                value = ((Infragistics.Win.UltraWinEditors.UltraOptionSet)sender).Value.ToString();
            }
            else if (ctl.Tag is String)
            {
                value = (String)ctl.Tag;
            }
            else
            {
                value = ctl.Text;
            }
            // Reached only after Validating accepted the value.
            relation.Param.FromString(value);
        }

        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape; it acts only while an error is shown, when the parameter
            // still holds the last accepted value.
            if (27 == e.KeyChar && errorProvider.GetError((Control)sender).Length > 0)
            {
                Control ctl = (Control)sender;
                Relation relation = _relations.Locate(ctl);
                if(ctl is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                {
                    // Only UltraTextEditor controls get their text restored and the error cleared;
                    // for other controls the key is just swallowed.
                    ctl.Text = relation.Param.ToString();
                    errorProvider.SetError(ctl, "");
                    ((Infragistics.Win.UltraWinEditors.UltraTextEditor)ctl).SelectAll();
                }
                e.Handled = true;
            }
        }


        protected virtual void ApplyButton_Click(object sender, System.EventArgs e)
        {
            // On a CommType.Connect connection, Apply behaves like Accept but leaves the dialog
            // open.
            if (_device.CurrentConnection.CommType != CommType.Connect)
            {
                ((IDialog)_device).Apply();
            }
            else
            {
                ((IDialog)_device).Accept();
            }
        }

        protected virtual void AcceptButton_Click(object sender, System.EventArgs e)
        {
            // Closing first runs Form_Closing, which unhooks the handlers and empties _relations
            // before the device accepts.
            Close();
            ((IDialog)_device).Accept();
        }

        protected virtual void DiscardButton_Click(object sender, System.EventArgs e)
        {
            // The designer sets CausesValidation false on this button, so it still works while a
            // control holds a rejected entry.
            Close();
            ((IDialog)_device).Discard();
        }
        protected virtual void FactoryDefault_Click(object sender, System.EventArgs e)
        {
            // Resets only the parameters bound to controls on the active tab's page.
            Control ctl = TabControl.ActiveTab.TabPage;
            SetDefault(ctl);
            LoadDataToControls();
        }

        /// <summary>
        /// Walks the control tree depth-first, children before the control itself. Controls with no
        /// relation, or with a relation that has a null parameter, are skipped.
        /// </summary>
        void SetDefault(Control ctl)
        {
            foreach (Control child in ctl.Controls)
            {
                SetDefault(child);
            }
            Relation relation = _relations.Locate(ctl);
            if (relation != null)
            {
                IParameter param = relation.Param;
                if (param != null)
                {
                    param.SetDefault();
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the form from resources; it also wires Form_Load and Form_Closing, which the
        /// binding depends on.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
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
            ultraTab1.Text = resources.GetString("ultraTab1.Text");
            ultraTab1.ToolTipText = resources.GetString("ultraTab1.ToolTipText");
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
            this.DiscardButton.CausesValidation = false;
            resources.ApplyResources(this.DiscardButton, "DiscardButton");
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
            this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
            // 
            // SubsystemDlgBase
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ApplyButton);
            this.Controls.Add(this.DiscardButton);
            this.Controls.Add(this.AcceptButton);
            this.Controls.Add(this.TabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "SubsystemDlgBase";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
