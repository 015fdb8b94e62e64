// Joined from 038_QuabedorTALRETORIPL1000/src/Shared/dlgSettingsBase2.Designer.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
using System;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Drawing;
using Quabedor.Fensanor.IPL2700.Parameter;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	public class dlgSettingsBase2 : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

		private ResourceManager			_rm = new ResourceManager("Icons", System.Reflection.Assembly.GetExecutingAssembly());
		protected string				_title = "Title";

		protected Button		ultraButton1;
		protected Button		ultraButton2;
		protected Button		ultraButton3;
		protected ErrorProvider errorProvider1;
		protected TabPage		tabPage1;
		protected TabControl	tabControl1;

		protected Relations				_relations = new Relations();
		protected IIPLDevice			_device = null;

		public dlgSettingsBase2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public dlgSettingsBase2(IIPLDevice device, string title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_device = device;
			_title = title;
		}

		private void InitializeComponent()
		{
			this.ultraButton1 = new System.Windows.Forms.Button();
			this.ultraButton2 = new System.Windows.Forms.Button();
			this.ultraButton3 = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraButton1
			// 
			this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraButton1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ultraButton1.Location = new System.Drawing.Point(84, 352);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(72, 24);
			this.ultraButton1.TabIndex = 1;
			this.ultraButton1.Text = "OK";
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// ultraButton2
			// 
			this.ultraButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraButton2.CausesValidation = false;
			this.ultraButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ultraButton2.Location = new System.Drawing.Point(164, 352);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(72, 24);
			this.ultraButton2.TabIndex = 2;
			this.ultraButton2.Text = "Cancel";
			this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
			// 
			// ultraButton3
			// 
			this.ultraButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraButton3.Enabled = false;
			this.ultraButton3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ultraButton3.Location = new System.Drawing.Point(244, 352);
			this.ultraButton3.Name = "ultraButton3";
			this.ultraButton3.Size = new System.Drawing.Size(72, 24);
			this.ultraButton3.TabIndex = 3;
			this.ultraButton3.Text = "Apply";
			this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(308, 336);
			this.tabControl1.TabIndex = 4;
			this.tabControl1.TabIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(300, 310);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			// 
			// dlgSettingsBase2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(326, 384);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.ultraButton3);
			this.Controls.Add(this.ultraButton2);
			this.Controls.Add(this.ultraButton1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgSettingsBase2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SettingsDlgBase2";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.dlgSettingsBase_Closing);
			this.Load += new System.EventHandler(this.SettingsDlgBase_Load);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected virtual void LoadDataToControls()
		{
			foreach (Relation r in _relations)
			{
				if (r.Ctl is ComboBox && r.Param is EnumeratedBaseParameter)
				{
					ComboBox cb = (ComboBox) r.Ctl;
					EnumeratedBaseParameter p = (EnumeratedBaseParameter) r.Param;
					cb.Items.Clear();
					cb.Items.AddRange(p.GetPresentationValues());
					cb.SelectedIndex = p.Value;
				}
				else if (r.Ctl is TrackBar && r.Param is IntegerBaseParameter)
				{
					TrackBar tb = (TrackBar) r.Ctl;
					IntegerBaseParameter p = (IntegerBaseParameter) r.Param;
					tb.Minimum = p.MinValue;
					tb.Maximum = p.MaxValue;
					tb.Value = p.Value;
				}
				else if (r.Ctl is CheckBox && r.Param is EnumeratedBaseParameter)
				{
					EnumeratedBaseParameter p = (EnumeratedBaseParameter) r.Param;
					if (p.GetEnumNames().Length != 2)
					{
						continue; // skip to the next relation
					}
				}

				else //Textboxes
				{
					r.Ctl.Text = r.Param.ToString();
				}
			}

			foreach (Relation r in _relations)
			{
				r.Ctl.Validated += new EventHandler(Ctl_Validated);
				r.Ctl.Validating += new System.ComponentModel.CancelEventHandler(Ctl_Validating);
			}
		}

		protected virtual void RelateControlAndParameters()
		{
		}

		private Control[] GetControls(Form form)
		{
			ArrayList ret = new ArrayList();
			foreach (Control c in form.Controls)
			{
				ret.Add (c);
				ret.AddRange(GetControls(c));
			}
			return (Control []) ret.ToArray(typeof(Control));
		}

		private Control[] GetControls(Control control)
		{
			ArrayList ret = new ArrayList();
			foreach (Control c in control.Controls)
			{
				ret.Add (c);
				ret.AddRange(GetControls(c));
			}
			return (Control []) ret.ToArray(typeof(Control));
		}

		private void SettingsDlgBase_Load(object sender, System.EventArgs e)
		{
			this.Text = _title;
			RelateControlAndParameters();
			LoadDataToControls();

			if (_device != null)
			{
				if (_device.Connection == null)
				{
					ultraButton3.Enabled = false;
				}
				else
				{
					ultraButton3.Enabled = true;
				}
			}
		}

		private void Ctl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Control ctl = (Control) sender;
			Relation r = _relations.Locate(ctl);

			if (r.Ctl is TrackBar) //special case: tracker bar
			{
				TrackBar tckbr = (TrackBar) r.Ctl;
				ctl.Text = tckbr.Value.ToString();
			}

			string expr;
			// some controls might have different string representation than displayed
			// i.e. FanControlParameter
			if (ctl.Tag is string)
			{
				expr = (string) ctl.Tag;
			}
			else
			{
				expr = ctl.Text;
			}

			if (r.Param.IsValid(expr))
			{
				errorProvider1.SetError(ctl, "");
			}
			else
			{
				e.Cancel = true;
				errorProvider1.SetError(ctl, "Value not accepted");
			}
		}

		private void Ctl_Validated(object sender, System.EventArgs e)
		{
			Control ctl = (Control) sender;
			Relation r = _relations.Locate(ctl);

			string expr;
			// some controls might have different string representation than displayed
			// i.e. FanControlParameter
			if (ctl.Tag is string)
			{
				expr = (string) ctl.Tag;
			}
			else
			{
				expr = ctl.Text;
			}

			r.Param.FromString(expr);
		}

		protected virtual void SetFactoryDefault(Control control)
		{
			// we will only support SubSubgroups
			foreach (Control c1 in control.Controls)
			{
				SetFactoryDefaultOnOneControl(c1);

				foreach (Control c2 in c1.Controls)
				{
					SetFactoryDefaultOnOneControl(c2);

					foreach (Control c3 in c2.Controls)
					{
						SetFactoryDefaultOnOneControl(c3);
					}
				}
			}
		}

		private void SetFactoryDefaultOnOneControl(Control ctl)
		{
			Relation r = _relations.Locate(ctl);
			if (r != null)
			{
				r.Param.SetDefault();
				r.Ctl.Text = r.Param.ToString();

				if (r.Ctl is TrackBar)	// special case: tracker bar
				{
					TrackBar tckbr = (TrackBar) r.Ctl;
					tckbr.Value = int.Parse(r.Param.ToString());
				}
			}

		}

		protected virtual void ultraButton3_Click(object sender, System.EventArgs e)
		{
			Changed();

			// Apply changes to registers on the device
			_device.AcceptAndApplyConfiguartionChanges();
		}

		protected virtual void ultraButton1_Click(object sender, System.EventArgs e)
		{
			Changed();

			_device.AcceptConfigurationChanges();
			Close();
		}

		protected virtual void ultraButton2_Click(object sender, System.EventArgs e)
		{
			_device.DiscardConfiguartionChanges();
			Close();
		}

		protected virtual void Changed()
		{
		}

		private void dlgSettingsBase_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			foreach (Relation r in _relations)
			{
				r.Ctl.Validated -= new EventHandler(Ctl_Validated);
				r.Ctl.Validating -= new System.ComponentModel.CancelEventHandler(Ctl_Validating);
			}

			_relations.Clear();
		}

		protected virtual void tabControl1_TabIndexChanged(object sender, System.EventArgs e)
		{
		}

		protected virtual void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
	}

}
