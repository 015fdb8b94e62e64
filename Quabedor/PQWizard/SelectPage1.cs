/*
 * Lets the user pick the best label of the first test batch. The choice is kept in
 * Globals.TestPrint1SelectedIndex, which TestPrintPage2 passes to the printer's PrintBatch2. As on
 * SelectPage2, index 0 is a placeholder and index n is "Label n", and Next stays off until a real
 * label is chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quabedor.WizardTemplate;
using Quabedor.Shared.Help;

namespace Quabedor.PQWizard
{
	public class SelectPage1 : InteriorWizardPage
	{
		private System.Windows.Forms.ComboBox cboSelection;
		private System.Windows.Forms.Label label1;

		public SelectPage1()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.cboSelection = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Select the Best Label (Set 1 of 2)";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Text = "Select the label with the best print quality from the first set.";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(64, 100);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select the best label";
			// 
			// cboSelection
			// 
			this.cboSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSelection.Location = new System.Drawing.Point(232, 97);
			this.cboSelection.Name = "cboSelection";
			this.cboSelection.Size = new System.Drawing.Size(160, 21);
			this.cboSelection.TabIndex = 1;
			this.cboSelection.SelectedIndexChanged += new System.EventHandler(this.LabelSelected);
			// 
			// SelectPage1
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cboSelection);
			this.Name = "SelectPage1";
			this.Load += new System.EventHandler(this.SelectPage1_Load);
			this.Enter += new System.EventHandler(this.SelectPage1_Enter);
			this.ResumeLayout(false);
		}
		#endregion

		private void SelectPage1_Load(object sender, System.EventArgs e)
		{
			// Populate the dropdown with the first item
			cboSelection.Items.Add("(No selection)");

			// Populate the control with the batch 1 items
			for (int i = 1; i <= Globals.gobjDevice.LabelsInBatch1; i++)
				cboSelection.Items.Add("Label " + Convert.ToString(i));

			// Set the default selection
			cboSelection.SelectedIndex = 0;
		}

		private void LabelSelected(object sender, System.EventArgs e)
		{
			// Turn Next button on/off depending upon item selection
			if (cboSelection.SelectedIndex > 0)
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next | WizardButton.Help);
			else
				Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Help);
		}

		protected override bool OnSetActive()
		{
			if (!base.OnSetActive()) return false;
			Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Help);
			return true;
		}

		protected override string OnWizardNext()
		{
			// Store selection in the Global object; TestPrintPage2 prints the second batch from it.
			Globals.TestPrint1SelectedIndex = cboSelection.SelectedIndex;
			return "TestPrintPage2";
		}

		protected override string OnWizardBack()
		{
			return "TestPrintPage1";
		}

		protected override void OnWizardHelp()
		{
			// Show help for the page
			try {
				HelpManager.ShowHelp("determining_best_labels.htm");
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, string.Format("Unable to load help.\n{0}", ex.Message ),"Error",MessageBoxButtons.OK,MessageBoxIcon.Error) ;
			}
		}

		private void SelectPage1_Enter(object sender, System.EventArgs e)
		{
			// Refresh the buttons for a label still selected from an earlier visit
			LabelSelected(sender, e);
		}
	}
}
