/*
 * Opens the wizard as soon as this test window loads, and again each time its button is clicked;
 * the static Show opens it modal to a given owner instead. Every path builds a new MyWizardForm,
 * blocks in ShowDialog until the wizard closes, then disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quabedor.WizardTemplate;
using Quabedor.Shared;

namespace Quabedor.PQWizard
{
	public class MainForm : Form
	{
		private Button button1;
		private System.ComponentModel.Container components = null;
		public MainForm()
		{

			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(50, 51);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(193, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "Click to Start Sample Wizard";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 125);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.Text = "Wizard Dialog Test Application";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
		private void button1_Click(object sender, System.EventArgs e)
		{
			MyWizardForm dlg = new MyWizardForm();			
			dlg.ShowDialog();
			// ShowDialog does not dispose the form when it closes, so it is released here after
			// the modal loop ends.
			dlg.Dispose();
		}

		/// <summary>
		/// The wizard opens modally from Load, so this handler does not return until the wizard
		/// closes.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			MyWizardForm dlg = new MyWizardForm();			
			dlg.ShowDialog();
			dlg.Dispose();
		}

		/// <summary>
		/// Opens a new wizard, modal to owner.
		/// </summary>
		public static void Show(object sender, IWin32Window owner)
		{
			MyWizardForm dlg = new MyWizardForm();			
			dlg.ShowDialog(owner);
			dlg.Dispose();
		}
	}
}
