using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.HCD.Core.Configuration.Parameter;

namespace Quabedor.HCD.Core.UserInterface
{
	/// <summary>
	/// general GUI of device module.
	/// This base class is using to simplicity / easier create / develope each device module(Job Manager, Store Manager, Administration, Diagnostics and other device GUIs)
	/// with loading / saving stored device value to / from controls(such as text box, combo box, Finger, Panel , radio button, tackbar, etc),
	/// Try v check / validation while updateing value by USer.
	/// </summary>
	public class SubsystemDlgBase : System.Windows.Forms.Form
	{
		protected string _title;

        /// <summary>Popup error display component for cataching or displaying validation error on UI owner controls(e.g Text Box)</summary>
        protected System.Windows.Forms.ErrorProvider errorProvider;

        /// <summary>target device of this dialog </summary>
        protected IDevice _device;

        /// <summary>tab control containes tab pages </summary>
        protected System.Windows.Forms.TabControl tabControl1;
        /// <summary>top tab page </summary>
        protected System.Windows.Forms.TabPage tabPage1;
        /// <summary>second tab page</summary>
        protected System.Windows.Forms.TabPage tabPage2;
        /// <summary>cancel button control</summary>
        protected System.Windows.Forms.Button CancelButton;
        /// <summary>OK button control</summary>
        protected System.Windows.Forms.Button OKButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubsystemDlgBase));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.CausesValidation = false;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SubsystemDlgBase
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubsystemDlgBase";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	

		/// <summary>list of UI's relation with stored device value </summary>
		protected Relations _relations = new Relations();

		public SubsystemDlgBase()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public SubsystemDlgBase(IDevice device, string title)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this._device = device;
			_title = title;
		}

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

        public void RemoveTab(System.Windows.Forms.TabPage tab)
        {
            this.tabControl1.TabPages.Remove(tab);
        }

        /// <summary>
        /// Load values stored in device menory to UI(dialog control)
        /// virtual method for supplier to get and convert / prepare device language(int, bool, byte, float, etc) to UI element before UI apear
        /// default implementation loads type of content(e.g ComboBox, Label, Radio, Panel) from device with correct type conversion.
        /// </summary>
		protected virtual void LoadDataToControls()
		{
            foreach (Relation relation in _relations)
            {
                try
                {
                    // Any exception while loading one relation is swallowed by the catch below,
                    // leaving that control at its default while the rest still load.
                    if (relation.Ctl is System.Windows.Forms.ComboBox && relation.Param is EnumeratedParameterBase)
                    {
                        System.Windows.Forms.ComboBox comboBox = (System.Windows.Forms.ComboBox)relation.Ctl;
                        EnumeratedParameterBase param = (EnumeratedParameterBase)relation.Param;

                        comboBox.Items.Clear();
                        comboBox.Items.AddRange(param.EnumeratedValues);
                        comboBox.Sorted = true;
                        /// 예외적 네트워크 설정중 1,2,4(IP 할당 방법:인증서,DHCP,AutoIP) 설정값이 IP 할당 방법 콤보값을 
                        //	0,1,2(IP 할당 방법:인증서,DHCP,AutoIP) 로 바꿔서 가져옴
                        if (comboBox.Name == "cmbIPv4IPAssignmentMethod" || comboBox.Name == "cmbIPv6IPAssignmentMethod")
                        {
                            comboBox.Sorted = false;
                            comboBox.Items.Clear();
                            comboBox.Items.AddRange(param.EnumeratedValues);
                            // For these two combos the stored value is treated as 1-based, so a
                            // stored "1" selects index 0; a value of 0 or a non-number throws and
                            // leaves the control unset.
                            comboBox.SelectedIndex = (int.Parse(param.Value) == 4) ? 2 : (int.Parse(param.Value)) - 1;
                        }
                        else
                        {
                            comboBox.Sorted = false;
                            comboBox.Items.Clear();
                            comboBox.Items.AddRange(param.EnumeratedValues);
                            // The selected index is where the stored value sits in Positions, so
                            // Positions and EnumeratedValues must line up one to one; a value
                            // missing from Positions gives -1, which clears the selection.
                            int idx = Array.IndexOf(param.Positions, param.Value); // position 값에서 기능 Valued 가 있는 ㅜ치를 가져 옴.
                            comboBox.SelectedIndex = idx; // idx 값으로 보여주는 문자열 위치를 표시함.
                        }
                    }
                    else if (relation.Ctl is System.Windows.Forms.TrackBar && relation.Param is EnumeratedParameterBase)
                    {
                        int valCount = ((EnumeratedParameterBase)relation.Param).EnumeratedValues.Length;
                        System.Collections.ArrayList numList = new System.Collections.ArrayList(valCount);
                        string value = "";

                        for (int i = 0; i < valCount; i++)
                        {
                            value = ((EnumeratedParameterBase)relation.Param).EnumeratedValues[i];
                            // Labels such as "+4%" become 4, so enumerated track bar values must
                            // be signed integers with optional '%' and '+' or Convert throws.
                            value = value.Replace("%", "");
                            value = value.Replace("+", "");
                            int num = Convert.ToInt32(value);

                            numList.Add(num);
                        }

                        System.Windows.Forms.TrackBar trackBarCtl = (System.Windows.Forms.TrackBar)relation.Ctl;
                        EnumeratedParameterBase trackBarParam = (EnumeratedParameterBase)relation.Param;

                        trackBarCtl.Minimum = GetMinimumValueFromEnumeratedParameter(trackBarParam.EnumeratedValues);
                        trackBarCtl.Maximum = GetMaximumValueFromEnumeratedParameter(trackBarParam.EnumeratedValues);
                        // The stored value is a 1-based index into the enumerated list, e.g. a
                        // value of "3" with labels "-10","-8","-6" sets the bar to -6.
                        trackBarCtl.Value = System.Convert.ToInt32(numList[System.Convert.ToInt32(trackBarParam.Value) - 1]);
                        // Tick spacing is a tenth of the range using integer division, so a range
                        // under 10 gives 0.
                        trackBarCtl.TickFrequency = (trackBarCtl.Maximum - trackBarCtl.Minimum) / 10;
                        trackBarCtl.SmallChange = 2;
                        trackBarCtl.LargeChange = 2;
                    }
                    else if (relation.Ctl is System.Windows.Forms.Panel && relation.Param is IntegerParameterBase)
                    {
                        System.Windows.Forms.Panel panelCtl = (System.Windows.Forms.Panel)relation.Ctl;
                        IntegerParameterBase integerParam = (IntegerParameterBase)relation.Param;
                    }
                    else if (relation.Ctl is System.Windows.Forms.CheckBox && relation.Param is EnumeratedParameterBase)
                    {
                        if (((EnumeratedParameterBase)relation.Param).EnumeratedValues.Length == 2)
                        {
                            System.Windows.Forms.CheckBox checkBoxCtl = (System.Windows.Forms.CheckBox)relation.Ctl;
                            EnumeratedParameterBase checkBoxParam = (EnumeratedParameterBase)relation.Param;
                            checkBoxCtl.Checked = int.Parse(checkBoxParam.Value) == 1;
                        }
                    }
                    else if (relation.Ctl is System.Windows.Forms.TrackBar && relation.Param is IntegerParameterBase)
                    {
                        System.Windows.Forms.TrackBar trackBarCtl = (System.Windows.Forms.TrackBar)relation.Ctl;
                        IntegerParameterBase trackBarParam = (IntegerParameterBase)relation.Param;
                        trackBarCtl.Minimum = trackBarParam.MinValue;
                        trackBarCtl.Maximum = int.Parse(System.Convert.ToString(trackBarParam.MaxValue));
                        trackBarCtl.Value = int.Parse(trackBarParam.Value);
                        trackBarCtl.TickFrequency = (trackBarCtl.Maximum - trackBarCtl.Minimum) / 10;
                    }
                    else if (relation.Ctl is System.Windows.Forms.TextBox && relation.Param is FloatParameterBase)
                        relation.Ctl.Text = relation.Param.Value.ToString();
                    else if (relation.Param != null)
                        relation.Ctl.Text = relation.Param.ToString();
                }
                catch
                {
                }
            }
		}

        /// <summary>
        /// get minumum value from string 
        /// </summary>
        /// <param name="array">array containing string value for parameter</param>
		public int GetMinimumValueFromEnumeratedParameter( string [] array)
		{
			System.Collections.ArrayList strList = new System.Collections.ArrayList();
			foreach( string str in array )
			{
				string temp = str.Replace( "%", "" );
				strList.Add( temp );
			}

			// The first element is read directly, so an empty array throws; unlike the caller, '+'
			// is not stripped here, though Convert.ToInt32 accepts a leading sign.
			string strMin = array[0];
			strMin = strMin.Replace( "%", "" );
			int min = Convert.ToInt32( strMin );
			for( int i = 1; i < strList.Count; i ++ )
			{
				int current = Convert.ToInt32( strList[i] );
				if ( min > current )
				{
					min = current;
				}
			}
			return min;
        }


		public int GetMaximumValueFromEnumeratedParameter( string [] array)
		{
			System.Collections.ArrayList strList = new System.Collections.ArrayList();
			foreach( string str in array )
			{
				string temp = str.Replace( "%", "" );
				strList.Add( temp );
			}

			string strMax = array[0];
			strMax = strMax.Replace( "%", "" );
			int max = Convert.ToInt32( strMax );
			for( int i = 1; i < strList.Count; i ++ )
			{
				int current = Convert.ToInt32( strList[i] );
				if ( max < current )
				{
					max = current;
				}
			}
			return max;
		}

        /// <summary>
        /// virtual method for supplier to declare parameter and UI item
        /// </summary>
		protected virtual void RelateControlAndParameters()
		{
			// ex) relation.relate( label , device.Parameter.WelcomeMessage );
		}

        /// <summary>
        /// the form load calling the initializing process of device uI fileds<br/>
        ///	the process actually load / validate / check the varibles on UI from the device's stored variable.
        /// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{
			// small running logic located in base class
			// large running logic located in derived class( subsystem + dlg )

			this.Text = _title;
			this.OKButton.Text = Globals.GetString("Dialog_Button_OK");
			this.CancelButton.Text = Globals.GetString("Dialog_Button_Cancel");

            // Relations must be built before loading, and handlers attached after, so filling
            // controls from the device does not trigger validation or write back.
            this.RelateControlAndParameters(); // 디바이스의 UI필드와 device member variable을 mapping
            this.LoadDataToControls(); // 관계가 연결된 리스트에서 valid / non-valid 등의 체크에 실패하면 UI에 에러가 표시되고 기본 값을 UI 상에 표시 하지 않음.

			foreach( Relation relation in _relations )
			{
				relation.Ctl.Validated += new System.EventHandler( this.Control_Validated );  // text 에러 검사
				relation.Ctl.Validating += new System.ComponentModel.CancelEventHandler(this.Control_Validating); // 콤보 에러 검사 
				relation.Ctl.KeyPress +=new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			}
		}

        /// <summary>
        /// dialog box close / closing call back method.
        /// </summary>
		private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A close already cancelled (for example by validation) leaves the dialog open and bound.
			if (e.Cancel)
				return;
			foreach( Relation relation in _relations )
			{
				relation.Ctl.Validated -= new System.EventHandler( this.Control_Validated );
				relation.Ctl.Validating -= new System.ComponentModel.CancelEventHandler(this.Control_Validating);
				relation.Ctl.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			}

			// Clearing relations on close means a reopened instance starts with none until
			// RelateControlAndParameters runs again on load.
			_relations.Clear();
		}

        /// <summary>
        /// event callback method of validateding start(before validated)<br/>
        /// this method called when UI control's contents re edited and validating is visited.<br/>
        ///  the validation method checks if the EditBox value is between other parameter, alph, etc
        /// </summary>
        /// <param name="sender">runtime processing control (by edit, closing, etc.)<br/></param>
        /// <param name="e">event arguments (if validation is failed, true or false to set error message)<br/>
        /// false: use HCD validation<br/>
        /// true: validation failed</param>
		private void Control_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// validation
			System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)sender;
			Relation relation = (Relation)_relations.Locate( ctrl );
			string value = "";

			//(In TrackBar, Grid, RadioGroup, Panel) cannot be defined Value in Display's Contorl.
			if( !(sender is System.Windows.Forms.Panel) )
			{
				if( ctrl is System.Windows.Forms.ComboBox )
				{
					// The combo value is checked as SelectedIndex + 1, a 1-based number, whereas
					// Control_Validated stores Positions[SelectedIndex]; the two are equal only
					// when positions are 1..n.
					int index = ((System.Windows.Forms.ComboBox)ctrl).SelectedIndex + 1;
					value = index.ToString();
				}
				else if( ctrl is System.Windows.Forms.TrackBar && relation.Param is EnumeratedParameterBase )
				{
                    System.Collections.ArrayList aList =  new System.Collections.ArrayList( 11 );
                    // Step is 2, so the list holds -10,-8,...,10 (11 values) and a bar value of
                    // -10 maps to "1" and 10 maps to "11"; an odd value or one outside this range
                    // gives IndexOf -1, so the result is "0".
                    for (int i = -10; i <= 10; i++, i++)
					{
						aList.Add(i);
					}
					int index = aList.IndexOf( ((System.Windows.Forms.TrackBar)ctrl).Value  ) + 1;
					value = index.ToString();
				}
				else if( ctrl is System.Windows.Forms.TrackBar && !(relation.Param is EnumeratedParameterBase ) )
				{
					value = ((System.Windows.Forms.TrackBar)ctrl).Value.ToString();
				}
				else if( ctrl.Name == "chkSetDateTimeSystemClock" )
				{
					// This check reads Checked, as Control_Validated does, so the value checked
					// matches the value saved.
					if( ((System.Windows.Forms.CheckBox)ctrl).Checked ) value = "1";
					else value = "0";
				}
				else if ( ctrl.Tag != null && ctrl.Tag is string )
				{
					value = (string)ctrl.Tag;
				}
				else
				{
					value = ctrl.Text;
				}
			}

			// Panels leave value as "", so their parameter is validated against an empty string.
			if( relation.Param.IsValid(value) )
			{
				this.errorProvider.SetError( ctrl, "" );
			}
			else // error
			{
				// Cancelling keeps focus on the control until its value passes, and
				// Control_Validated does not run, so an invalid entry never reaches the parameter.
				e.Cancel = true;
				this.errorProvider.SetError( ctrl, relation.Param.Description );
			}
		}

        /// <summary>
        /// event callback method of Validated<br/>
        /// the method when contorl validation is finished<br/>
        /// get value from GUI controls and pass that to device memory as a var(type conversion).<br/>
        ///  if validation is not returned corrected by Validating method, this method calls and full fill device's vriable.<br/>
        ///  if EditBox get the rambage the device's error flag shows to GUI by errorProvider::GetError<br/>
        /// In almost cases, the FromString() is called more than a couple times.
        /// </summary>
        /// <param name="sender">printer type, enum type or etc veriable control<br/></param>
        /// <param name="e">event arguments messages from this control</param>
		protected void Control_Validated(object sender, System.EventArgs e)
		{
			// validation ok
			// save from control to param
			System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)sender;
			Relation relation = (Relation)_relations.Locate( ctrl );
			string value = "";

			//(In TrackBar, Grid, RadioGroup, Panel) cannot be defined Value in Display's Contorl.
			if( !(sender is System.Windows.Forms.Panel) )
			{
				if( ctrl is System.Windows.Forms.ComboBox )
				{
					int index = ((System.Windows.Forms.ComboBox)ctrl).SelectedIndex;
					// Saves the device position for the chosen entry; with no selection the index
					// is -1 and this throws.
					value = ((EnumeratedParameterBase)relation.Param).Positions[index].ToString();
				}
				else if( ctrl is System.Windows.Forms.TrackBar && relation.Param is EnumeratedParameterBase )
				{
					System.Collections.ArrayList aList = new System.Collections.ArrayList( 11 );
					for( int i = -10; i <= 10; i++, i++ )
					{
						aList.Add( i );
					}
					int index = aList.IndexOf( ((System.Windows.Forms.TrackBar)ctrl).Value  ) + 1;
					value = index.ToString();
				}
				else if( ctrl is System.Windows.Forms.TrackBar && !(relation.Param is EnumeratedParameterBase ) )
				{
					value = ((System.Windows.Forms.TrackBar)ctrl).Value.ToString();
				}
				else if( ctrl.Name == "chkSetDateTimeSystemClock" )
				{
					if( ((System.Windows.Forms.CheckBox)ctrl).Checked ) value = "1";
					else value = "0";
				}
				else if ( ctrl.Tag != null && ctrl.Tag is string )
				{
					value = (string)ctrl.Tag;
				}
				else
				{
					value = ctrl.Text;
				}
			}

			// Runs only after Control_Validating passed, so the parameter always receives a value
			// that IsValid accepted.
			relation.Param.FromString( value ); //load values from Gui Control(editor) to device member variables
		}

        /// <summary>
        /// event callback method of key down<br/>
        /// when user press ESC key, the control value is rallback to previus value<br/>
        /// It occured in TextControl because of DropDown Item has already prepared(alright had valid values).
        /// </summary>
        /// <param name="sender">console controls (editor)<br/></param>
        /// <param name="e">callback event message </param>
		private void Control_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Esc.key : backing old data
			if( e.KeyChar == 27 && errorProvider.GetError((System.Windows.Forms.Control)sender).Length > 0 )
			{
				// backing old data
				System.Windows.Forms.Control ctrl = (System.Windows.Forms.Control)sender;
				Relation relation = (Relation)_relations.Locate( ctrl );

				if( ctrl is System.Windows.Forms.TextBox )
				{
					// Restores the last value held by the parameter, which is the last one that
					// passed validation or the one loaded from the device.
					ctrl.Text = relation.Param.ToString();
					errorProvider.SetError( ctrl, "" );
					((System.Windows.Forms.TextBox)ctrl).SelectAll();
				}
				e.Handled = true;
			}
		}

        /// <summary>
        /// call back method of OK button<br/>
        /// This method called when user pushes OK button on the DIalog box
        /// </summary>
		protected virtual void OKButton_Click(object sender, System.EventArgs e)
		{	
			// The form closes before Accept, so Form_Closing has already cleared the relations by
			// the time settings are saved.
			this.Close();
            ((IDialog)_device).Accept();
		}

        /// <summary>
        /// call back method of Cancel button<br/>
        /// This method called when user pushes Cancel button on the DIalog box
        /// </summary>
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			// CancelButton has CausesValidation off, so an invalid field cannot block cancelling;
			// pending edits are discarded after the form closes.
			this.Close();
            ((IDialog)_device).Discard();
		}
	}
}
