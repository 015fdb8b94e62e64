/*
 * Fills a multi-select list with the test label names stored on the device, and on Print sends the
 * device a command built from the selection. The device passed to the constructor is cast to
 * HcdDevice when loading and to IDialog when printing, so it must implement both. Print sends
 * "testlabel" followed by " all" when every item is selected, or otherwise by each selected name.
 * With no item selected it shows a warning instead, and any exception while printing shows an
 * error box.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.HCD.Core.Device;

namespace Quabedor.HCD.Core.UserInterface
{
	/// <summary>
	/// Summary description for PrintTestLabelDlg.
	/// </summary>
	public class PrintTestLabelDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBoxTestLabels;
		private System.Windows.Forms.Label lblTestLabelList;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnTestLabelPrint;
        private System.Windows.Forms.Button btnTestLabelCancel;
        protected IDevice _device;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public PrintTestLabelDlg(IDevice device)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this._device = device;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.listBoxTestLabels = new System.Windows.Forms.ListBox();
            this.lblTestLabelList = new System.Windows.Forms.Label();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnTestLabelPrint = new System.Windows.Forms.Button();
            this.btnTestLabelCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxTestLabels
            // 
            this.listBoxTestLabels.FormattingEnabled = true;
            this.listBoxTestLabels.Location = new System.Drawing.Point(17, 42);
            this.listBoxTestLabels.Name = "listBoxTestLabels";
            this.listBoxTestLabels.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxTestLabels.Size = new System.Drawing.Size(315, 251);
            this.listBoxTestLabels.TabIndex = 7;
            // 
            // lblTestLabelList
            // 
            this.lblTestLabelList.AutoSize = true;
            this.lblTestLabelList.Location = new System.Drawing.Point(14, 15);
            this.lblTestLabelList.Name = "lblTestLabelList";
            this.lblTestLabelList.Size = new System.Drawing.Size(75, 13);
            this.lblTestLabelList.TabIndex = 8;
            this.lblTestLabelList.Text = "Test Label list:";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(22, 311);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(98, 23);
            this.btnSelectAll.TabIndex = 9;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnTestLabelPrint
            // 
            this.btnTestLabelPrint.Location = new System.Drawing.Point(134, 311);
            this.btnTestLabelPrint.Name = "btnTestLabelPrint";
            this.btnTestLabelPrint.Size = new System.Drawing.Size(95, 23);
            this.btnTestLabelPrint.TabIndex = 10;
            this.btnTestLabelPrint.Text = "Print";
            this.btnTestLabelPrint.UseVisualStyleBackColor = true;
            this.btnTestLabelPrint.Click += new System.EventHandler(this.btnTestLabelPrint_Click);
            // 
            // btnTestLabelCancel
            // 
            this.btnTestLabelCancel.Location = new System.Drawing.Point(243, 311);
            this.btnTestLabelCancel.Name = "btnTestLabelCancel";
            this.btnTestLabelCancel.Size = new System.Drawing.Size(84, 23);
            this.btnTestLabelCancel.TabIndex = 11;
            this.btnTestLabelCancel.Text = "Cancel";
            this.btnTestLabelCancel.UseVisualStyleBackColor = true;
            this.btnTestLabelCancel.Click += new System.EventHandler(this.btnTestLabelCancel_Click);
            // 
            // PrintTestLabelDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(350, 353);
            this.Controls.Add(this.btnTestLabelCancel);
            this.Controls.Add(this.btnTestLabelPrint);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.lblTestLabelList);
            this.Controls.Add(this.listBoxTestLabels);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "PrintTestLabelDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Folder Name";
            this.Load += new System.EventHandler(this.PrintTestLabelDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void PrintTestLabelDlg_Load(object sender, System.EventArgs e)
		{
			this.Text = Globals.GetString("PTLWizard_MsgTitle_PTLW");
			this.lblTestLabelList.Text = Globals.GetString("PTLWizard_Label_List");
			this.btnSelectAll.Text = Globals.GetString("PTLWizard_Button_SelectAll");
			this.btnTestLabelPrint.Text = Globals.GetString("PTLWizard_Button_Print");
			this.btnTestLabelCancel.Text = Globals.GetString("Dialog_Button_Cancel");

            // When the device holds no stored test label string, no label is listed.
            string testLabelStr = "";
            if (((HcdDevice)_device).StoredConfig.TestLabelString != null)
				testLabelStr = ((HcdDevice)_device).StoredConfig.TestLabelString;

			// The stored string is semicolon-separated and its line breaks are stripped. For
			// example "A;B;\r\n" splits to "A", "B", "\r\n", which becomes "A", "B", "".
			// Items.Remove then drops the first empty entry, leaving A and B. An empty stored
			// string splits to one empty entry, so the list ends up empty.
			string[] testArray = testLabelStr.Split(';');
			for(int i = 0; i < testArray.Length; i++ )
			{
				testArray[i] = testArray[i].Replace("\r\n", "");
				testArray[i] = testArray[i].Replace("\r", "");
				testArray[i] = testArray[i].Replace("\n", "");
			}
			this.listBoxTestLabels.Items.AddRange(testArray.ToArray());
			this.listBoxTestLabels.Items.Remove("");
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			for( int i = 0; i < this.listBoxTestLabels.Items.Count; i ++)
				this.listBoxTestLabels.SetSelected(i, true );
		}

		private void btnTestLabelPrint_Click(object sender, System.EventArgs e)
		{
			string str = "testlabel";
			bool selected = false;
			// The selected names are packed into this array from index 0, so unused slots stay
			// null and are skipped when the command is built.
			string[] labelName = new string[listBoxTestLabels.Items.Count];
			int lblIndex = 0;

			try
			{
				// With items A, B and C, selecting A and C gives "testlabel A C", while selecting
				// all three gives "testlabel all".
				for( int i = 0; i < this.listBoxTestLabels.Items.Count; i ++)
				{
					if( this.listBoxTestLabels.GetSelected(i) )
					{
						selected = true;
						labelName.SetValue( listBoxTestLabels.Items[i], lblIndex );
						lblIndex ++;
					}
				}
				//All the labels are selected -> Print all.
				if ( lblIndex == listBoxTestLabels.Items.Count )
					str += " all";
				else
				{
					foreach (string label in labelName)
					{
						if (label != null)
							str += ( " " + label );
					}
				}
				// An empty list makes lblIndex equal to Count, so the command ends in " all". But
				// selected stays false, so the warning is shown and nothing is printed.
				if( selected )
                    ((IDialog)_device).PrintTestLabels(str);
				else
					// please select the label which is to print
                    CustomMessageBox1.ShowBox(this, Globals.GetString("PrintTestLabelDlg_TestLabelButtonClick_SelectLabel"), Globals.GetString("General_String_Error"), "warning", Globals.GetString("Dialog_Button_OK"));
			}
			catch ( Exception )
			{
                // error during dtestlabel printing.
                CustomMessageBox1.ShowBox(Globals.GetString("Printer_PrintTestLabel_ErrorDuringPrinitng"), Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
			}
		}

		/// <summary>
		/// This only closes the dialog; the device is not told anything.
		/// </summary>
		private void btnTestLabelCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
