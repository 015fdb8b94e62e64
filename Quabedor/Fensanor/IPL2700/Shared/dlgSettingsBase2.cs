// Joined from 033_QuabedorDeltaIPL1060/src/Shared/dlgSettingsBase2.cs (Quabedor.Delta.IPL1060; with Relation, Relations) for the callers of this family.
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources ;
using System.Reflection;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Base settings dialog. Subclasses pair controls with parameters in
	/// RelateControlAndParameters. On Load, values are copied to the controls and validation is
	/// hooked. ultraButton1 is OK, ultraButton2 is Cancel and ultraButton3 is Apply.
	/// </summary>
	public class dlgSettingsBase2 : System.Windows.Forms.Form
	{
		private System.Resources.ResourceManager _rm = new ResourceManager("Icons",Assembly.GetExecutingAssembly());
		protected System.Windows.Forms.Button ultraButton1;
		protected System.Windows.Forms.Button ultraButton2;
		protected System.Windows.Forms.Button ultraButton3;
		protected System.Windows.Forms.TextBox x;
		protected System.Windows.Forms.TextBox y;
		protected IIPLDevice _device;
		protected string _title = "Title";
		protected Relations _relations = new Relations();
		protected System.Windows.Forms.ErrorProvider errorProvider1;
		protected System.Windows.Forms.TabPage tabPage1;
		protected System.Windows.Forms.TabControl tabControl1;
		protected System.Windows.Forms.Button buttonBack;

        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraButton1 = new System.Windows.Forms.Button();
            this.ultraButton2 = new System.Windows.Forms.Button();
            this.ultraButton3 = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.buttonBack = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ultraButton1.Location = new System.Drawing.Point(84, 352);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(72, 24);
            this.ultraButton1.TabIndex = 1;
            this.ultraButton1.Text = "OK";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton2.CausesValidation = false;
            this.ultraButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ultraButton2.Location = new System.Drawing.Point(164, 352);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(72, 24);
            this.ultraButton2.TabIndex = 2;
            this.ultraButton2.Text = "Cancel";
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // ultraButton3
            // 
            this.ultraButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton3.Enabled = false;
            this.ultraButton3.FlatStyle = System.Windows.Forms.FlatStyle.System;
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
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonBack.Location = new System.Drawing.Point(9, 352);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(72, 24);
            this.buttonBack.TabIndex = 5;
            this.buttonBack.Text = "< Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Visible = false;
            // 
            // dlgSettingsBase2
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(326, 384);
            this.Controls.Add(this.buttonBack);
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
            this.Load += new System.EventHandler(this.SettingsDlgBase_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.dlgSettingsBase_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#region Public Methods
		public dlgSettingsBase2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public dlgSettingsBase2(IIPLDevice device,string title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// setup the device configuration 
			_device = device;
			_title = title;
		}
		#endregion

		#region housekeeping
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion

		#region need to be overridden
		/// <summary>
		/// Called once from Load, after RelateControlAndParameters. For a ComboBox, param.Value
		/// must be a valid index into the presentation values. A CheckBox paired with an enumerated
		/// parameter is left untouched.
		/// </summary>
		protected virtual void LoadDataToControls()
		{
			// load parameters to controls
			foreach (Relation p in _relations)
			{
				if (p.Ctl is ComboBox && p.Param  is Parameter.EnumeratedBaseParameter)
				{
					ComboBox ctl=(ComboBox)p.Ctl;
					Parameter.EnumeratedBaseParameter param = (Parameter.EnumeratedBaseParameter)p.Param ;
					ctl.Items.Clear();
					ctl.Items.AddRange(param.GetPresentationValues());
					ctl.SelectedIndex = param.Value;
				}
				else if (p.Ctl is TrackBar && p.Param  is Parameter.IntegerBaseParameter)
				{
					TrackBar ctl=(TrackBar)p.Ctl;
					Parameter.IntegerBaseParameter param = (Parameter.IntegerBaseParameter)p.Param ;
					// Minimum and Maximum are set before Value, because a Value outside the
					// current range throws.
					ctl.Minimum =param.MinValue ;
					ctl.Maximum = param.MaxValue;
					ctl.Value = param.Value;
				}
				else if (p.Ctl is CheckBox && p.Param  is Parameter.EnumeratedBaseParameter)
				{
				}
				else
				{
					p.Ctl.Text = p.Param.ToString();
				}
			}
			// setup validation
			foreach (Relation p in _relations)
			{
				// Hooked once per Load and unhooked in Closing. Hooking twice would run validation
				// twice.
				p.Ctl.Validated += new EventHandler(Ctl_Validated);
				p.Ctl.Validating +=new CancelEventHandler(Ctl_Validating);
			}
		}
		protected virtual void RelateControlAndParameters()
		{

		}
		#endregion

		#region housekeeping

		private Control[] GetControls(Form form)
		{
			ArrayList all = new ArrayList();
			foreach (Control c in form.Controls)
			{
				all.Add(c);
				all.AddRange(GetControls(c));
			}
			return (Control[])all.ToArray(typeof(Control));
		}
		private Control[] GetControls(Control control)
		{
			ArrayList all = new ArrayList();
			foreach (Control c in control.Controls)
			{
				all.Add(c);
				all.AddRange(GetControls(c));
			}
			return (Control[])all.ToArray(typeof(Control));
		}
		#endregion

		/// <summary>
		/// The Apply button is enabled only when a device with a connection is present. Without a
		/// device, it keeps its designer state of disabled.
		/// </summary>
		private void SettingsDlgBase_Load(object sender, System.EventArgs e)
		{
			this.Text =_title;
			RelateControlAndParameters();
			LoadDataToControls();
			if (_device!=null)
			{
				if (_device.Connection!=null)
				{
					ultraButton3.Enabled = true;
				}
				else
				{
					ultraButton3.Enabled = false;
				}
			}
		}
		/// <summary>
		/// The dialogs remove the base's first page while loading; Mono, unlike .NET, then leaves the
		/// page that becomes selected hidden until another tab is clicked.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			tabControl1.SelectedTab.Show();
		}
		/// <summary>
		/// Mono's Form validates every control, hidden ones too, when it closes (a Cancel button's
		/// Closing has cleared the relations by then); .NET validates none then.
		/// </summary>
		public override bool ValidateChildren()
		{
			return true;
		}
		private void Ctl_Validating(object sender, CancelEventArgs e)
		{
			// Only registered controls get this handler, so Locate finds a relation here.
			Control ctl=(Control)sender;
			Relation relation = _relations.Locate(ctl);
			if (relation.Ctl is TrackBar)
			{
				TrackBar t=(TrackBar)relation.Ctl;
				// Copies the TrackBar position into Text, so the check sees the current position.
				ctl.Text = t.Value.ToString();
			}
			string value;
			// A string Tag takes precedence over Text as the value to check.
			if (ctl.Tag is String)
			{
				value=((string)ctl.Tag);
			}
			else
			{
				value=ctl.Text;
			}
			if (relation.Param.IsValid(value))
			{
				errorProvider1.SetError(ctl,"");
			}
			else
			{
				// Cancelling keeps focus on the control. The Cancel button has CausesValidation
				// off, so it can still be pressed.
				e.Cancel = true;
				if (relation.Param.Description.Length!=0)
				{
					errorProvider1.SetError(ctl,relation.Param.Description);
				}
				else
				{
					errorProvider1.SetError(ctl,"Value not accepted");
				}
			}
		}
		/// <summary>
		/// Runs only after Validating passed, so FromString gets a value that IsValid accepted.
		/// </summary>
		private void Ctl_Validated(object sender, EventArgs e)
		{
			Control ctl =(Control)sender;
			Relation relation = _relations.Locate(ctl);
			string value;
			if (ctl.Tag is String)
			{
				value=((string)ctl.Tag);
			}
			else
			{
				value=ctl.Text;
			}
			relation.Param.FromString(value);
		}
		/// <summary>
		/// Visits only three levels of nesting below control. Deeper controls are not reset.
		/// </summary>
		protected virtual void SetFactoryDefault(Control control)
		{
			foreach(Control c in control.Controls)
			{
				SetFactoryDefaultOnOneControl(c);
				foreach(Control cc in c.Controls)
				{
					SetFactoryDefaultOnOneControl(cc);
					foreach (Control ccc in cc.Controls)
					{
						SetFactoryDefaultOnOneControl(ccc);
					}
				}
			}
		}
		private void SetFactoryDefaultOnOneControl(Control ctl)
		{
			Relation relation = _relations.Locate(ctl);
			if (relation!=null)
			{
				// For a CheckBox with an enumerated parameter, the parameter is reset but the
				// control is not updated.
				relation.Param.SetDefault();
				if (relation.Ctl is CheckBox && relation.Param  is Parameter.EnumeratedBaseParameter)
				{
					return ;
				}
				else
					relation.Ctl.Text=relation.Param.ToString();
				if (relation.Ctl is TrackBar)
				{
					TrackBar t=(TrackBar)relation.Ctl;
					// Param.ToString() must yield an integer within the TrackBar range, or this
					// throws.
					t.Value = Int32.Parse( relation.Param.ToString());
				}
			}
		}

		#region button handlers
		/// <summary>
		/// On RevB boards, a changed network type asks first. Cancel aborts without applying. OK
		/// closes the dialog, and the changes are still applied afterwards.
		/// </summary>
		protected virtual void ultraButton3_Click(object sender, System.EventArgs e)
		{
			if (_device.Connection!=null)
			{
				// test network type change
				if (_device.UserConfig.Parameters.CPUBoardRev.Value==(int)Parameter.enumCPUBoardRev.RevB)
				{
					if (_device.UserConfig.Parameters.NetworkType.ToString() != _device.UserConfig.Parameters.LastNetworkType.ToString())
					{
						if (MessageBox.Show("Network Type changed!\r\n\r\nYour Printer will be removed from PrintSet.\r\nYou may add it again using the new network type or a serial connection.\r\n\r\nAre you sure you want to continue?","Warning",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning)==DialogResult.Cancel)
						{
							return;
						}
						Close();
					}
				}
				Changed();
				_device.AcceptAndApplyConfiguartionChanges(); 
			}
		}
		/// <summary>
		/// Changed runs before accepting, so subclasses can push their values into the parameters
		/// first.
		/// </summary>
		protected virtual void ultraButton1_Click(object sender, System.EventArgs e)
		{
			Changed();
			if (_device!=null)
				_device.AcceptConfigurationChanges();
			Close();
		}
		protected virtual void ultraButton2_Click(object sender, System.EventArgs e)
		{
			if (_device!=null)
				_device.DiscardConfiguartionChanges();
			Close();
		}
		protected virtual void Changed()
		{

		}
		#endregion

		/// <summary>
		/// A new delegate with the same target and method removes the earlier one. After Clear,
		/// Locate returns null for every control.
		/// </summary>
		private void dlgSettingsBase_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (e.Cancel)
			{
				return;
			}
			foreach (Relation p in _relations)
			{
				p.Ctl.Validated -= new EventHandler(Ctl_Validated);
				p.Ctl.Validating -=new CancelEventHandler(Ctl_Validating);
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
  public class Relation
  {
    public readonly Control Ctl;
    public readonly IParameter Param;

    public Relation( Control ctl, IParameter param)
    {
      Ctl = ctl;
      Param = param;
    }
  }

  public class Relations
  {
    private ArrayList _list = new ArrayList(); 

    public Relations()
    {
    }
  
    public int Add(Control ctl, IParameter param)
    {
      return _list.Add(new Relation(ctl,param));
    }
  
    public int Count
    {
      get
      {
        return _list.Count;
      }
    }
    public void Remove(Relation relation)
    {
      _list.Remove(relation);
    }
    public void Clear()
    {
      _list.Clear();
    }
    public System.Collections.IEnumerator GetEnumerator()
    {
      return _list.GetEnumerator();
    }
    public Relation this[int index]
    {
      get
      {
        return (Relation)_list[index];
      }
    }
    /// <summary>
    /// Returns the first relation for ctl, or null when there is none.
    /// </summary>
    public Relation Locate(Control ctl)
    {
      Relation relation = null;
      foreach (Relation r in _list)
      {
        if (r.Ctl==ctl)
        {
          relation = r;
          break;
        }
      }
      return relation;
    }
    public Relation Locate(IParameter param)
    {
      Relation relation = null;
      foreach (Relation r in _list)
      {
        if (r.Param==param)
        {
          relation = r;
          break;
        }
      }
      return relation;
    }
  }
}
