/*
 * Shows the printer's current command language and lets the user pick another from the languages
 * the device reports. The codes "FP" and "DP" are shown as "Fingerprint" and "Direct Protocol" and
 * mapped back before use, so the combo box text and the device lists hold different forms. Picking
 * a different entry enables Next and sets gobjDevice.NewLanguage; Next stores the code in
 * Globals.Language, records this page in Globals.LastPage and returns "Download". Back returns the
 * page captured when this page was entered.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Quabedor.WizardTemplate;
using Quabedor.Shared.Async;
using Quabedor.Shared.Progress;
using Quabedor.Shared;
using Quabedor.Shared.Utilities;


namespace Quabedor.LanguageWizard
{
    /// <summary>
    /// Summary description for SelectLanguage.
    /// </summary>
    public class SelectLanguage : InteriorWizardPage
    {
	private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Label folderLabel;
		private System.ComponentModel.IContainer components;

		// Keeps track of previous pages because it moves sometimes
		// doing odd things. ex. should go to management page
		// goes back to first instead
		private string m_LastPage = "";
		/// <summary>
		/// Compared with Globals.LastPage in SelectLanguage_Enter; a match means the global trail
		/// is restored from m_LastPage.
		/// </summary>
		private string m_NextPage = "";
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblCurrentLanguage;
		private System.Windows.Forms.ComboBox comboBoxSelectLanguage;


	public SelectLanguage()
	{
	    // This call is required by the Windows Form Designer.
	    InitializeComponent();
	}

	// Clean up resources being used by this class
	protected override void Dispose(bool disposing)
	{
	    if (disposing && components != null)
	    {
		components.Dispose();
	    }
	    base.Dispose(disposing);
	}

	//This method is called from within the constructor
	//to initialize the form's controls
	private void InitializeComponent()
	{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectLanguage));
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.folderLabel = new System.Windows.Forms.Label();
            this.comboBoxSelectLanguage = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCurrentLanguage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Size = new System.Drawing.Size(388, 13);
            this.m_titleLabel.Text = "Select Command Language";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Size = new System.Drawing.Size(367, 26);
            this.m_subtitleLabel.Text = "Select the printer command language.";
            // 
            // m_headerPanel
            // 
            this.m_headerPanel.Size = new System.Drawing.Size(572, 58);
            // 
            // m_headerPicture
            // 
            this.m_headerPicture.Location = new System.Drawing.Point(484, 4);
            // 
            // m_headerSeparator
            // 
            this.m_headerSeparator.Size = new System.Drawing.Size(572, 3);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(120, 165);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Printer command language:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.SelectedPath = "C:\\Documents and Settings\\SampleUser\\Desktop";
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // folderLabel
            // 
            this.folderLabel.Location = new System.Drawing.Point(124, 68);
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.Size = new System.Drawing.Size(372, 28);
            this.folderLabel.TabIndex = 12;
            // 
            // comboBoxSelectLanguage
            // 
            this.comboBoxSelectLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectLanguage.FormattingEnabled = true;
            this.comboBoxSelectLanguage.Location = new System.Drawing.Point(280, 165);
            this.comboBoxSelectLanguage.Name = "comboBoxSelectLanguage";
            this.comboBoxSelectLanguage.Size = new System.Drawing.Size(106, 21);
            this.comboBoxSelectLanguage.TabIndex = 13;
            this.comboBoxSelectLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectLanguage_SelectedIndexChanged);
            this.comboBoxSelectLanguage.SelectedValueChanged += new System.EventHandler(this.comboBoxSelectLanguage_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(120, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "Current command language:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentLanguage
            // 
            this.lblCurrentLanguage.Location = new System.Drawing.Point(279, 131);
            this.lblCurrentLanguage.Name = "lblCurrentLanguage";
            this.lblCurrentLanguage.Size = new System.Drawing.Size(150, 16);
            this.lblCurrentLanguage.TabIndex = 15;
            this.lblCurrentLanguage.Text = "Current command language:";
            this.lblCurrentLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SelectLanguage
            // 
            this.Controls.Add(this.lblCurrentLanguage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.folderLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxSelectLanguage);
            this.Name = "SelectLanguage";
            this.Size = new System.Drawing.Size(576, 332);
            this.Load += new System.EventHandler(this.SelectLanguage_Load);
            this.Enter += new System.EventHandler(this.SelectLanguage_Enter);
            this.Controls.SetChildIndex(this.comboBoxSelectLanguage, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.folderLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblCurrentLanguage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);

	}

        #region EventHandlers
        /// <summary>
        /// The label shows the enum name of the current language, with FP and DP replaced by
        /// display names, so it matches the combo entries built below. SelectedValueChanged relies
        /// on that match to keep Next disabled when the current language is chosen.
        /// </summary>
        private void SelectLanguage_Load(object sender, System.EventArgs e)
        {
            // Show current printer language
            FirmwareInfo.enumPrinterLanguage enumTemp = FirmwareInfo.LanguageType(Quabedor.LanguageWizard.Globals.gobjDevice.CurrentLanguage);

            lblCurrentLanguage.Text = enumTemp.ToString();

            if (lblCurrentLanguage.Text == "FP")
	    {
                lblCurrentLanguage.Text = "Fingerprint";
            }
            else if (lblCurrentLanguage.Text == "DP")
	    {
                lblCurrentLanguage.Text = "Direct Protocol";
            }


            // Fill comboBox with languages
            foreach (string IndividualLang in Quabedor.LanguageWizard.Globals.gobjDevice.PrinterSupportedLanguages)
	    {
                // Device codes become display entries: "FP" shows as "Fingerprint", "DP" as
                // "Direct Protocol", anything else unchanged.
                if (IndividualLang == "FP")
                {
                    comboBoxSelectLanguage.Items.Add("Fingerprint");
                }
                else if (IndividualLang == "DP")
                {
                    comboBoxSelectLanguage.Items.Add("Direct Protocol");
                }
                else
                {
                    comboBoxSelectLanguage.Items.Add(IndividualLang);
                }
            }
        }
        #endregion




        #region InteriorWizardPage Functions

        /// <summary>
        /// Turns the selected display entry back into a code and looks it up in the device's
        /// PrintSetSupportedLanguages. Only a listed language on a USB connection asks for
        /// confirmation; every path that continues stores the code in Globals.Language, records
        /// this page as LastPage and returns "Download".
        /// </summary>
        protected override string OnWizardNext()
	{
            // convert from "index" to langs that printset supports
            string languageSet = comboBoxSelectLanguage.Items[comboBoxSelectLanguage.SelectedIndex].ToString();

            // is the language PrintSet supported
            bool printsetLang = false;

            // string to determine printset supported languages
            string convertedLang = "";

            // The inverse of the mapping used when filling the list in SelectLanguage_Load.
            if (languageSet == "Fingerprint")
            {
                convertedLang = "FP";
            }
            else if (languageSet == "Direct Protocol")
            {
                convertedLang = "DP";
            }
            else
            {
                convertedLang = languageSet;
            }


            // search through all PrintSet supported languages
            foreach (string IndividualLang in Quabedor.LanguageWizard.Globals.gobjDevice.PrintSetSupportedLanguages)
	    {
                // Exact, case-sensitive string match; the first hit ends the search.
                if (convertedLang == IndividualLang)
                {
                    printsetLang = true;
                    break;
                }
            }


            // see if language is supported by printset
            if (printsetLang == true)
	    {
                // Over USB a changed language needs a different driver and drops the connection,
                // so the user must confirm first.
                if (Quabedor.LanguageWizard.Globals.gobjDevice.ConnectionInfo.CommType == Quabedor.Shared.CommType.USB)
                {
                    DialogResult dr;
                    string message;

                    message = "PrintSet will change the command language to " + languageSet + ".\r\nFor USB connection, different command language will need different printer driver.\r\n" +
                              "After switching command language, PrintSet will lose connection with your printer.\r\n" +
                              "your printer will be removed from PrintSet.\r\n" +
                              "Do you want to continue?";

               

                        // show message
                        dr = MessageBox.Show(message, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                        // if no, cancel language change
                        if (dr == DialogResult.No)
                        {
                            // Answering No closes the whole wizard window instead of staying on
                            // this page.
                            this.ParentForm.Close();
                            return "null";
                        }// end if
                        else
                        {
                            // For a DropDownList the Text is the selected entry, so "Direct
                            // Protocol" becomes "DP", and names without a mapping pass through
                            // unchanged.
                            Quabedor.LanguageWizard.Globals.Language = comboBoxSelectLanguage.Text;

                            if (Quabedor.LanguageWizard.Globals.Language == "Fingerprint")
                            {
                                Quabedor.LanguageWizard.Globals.Language = "FP";
                            }
                            else if (Quabedor.LanguageWizard.Globals.Language == "Direct Protocol")
                            {
                                Quabedor.LanguageWizard.Globals.Language = "DP";
                            }

                            // save last page
                            Quabedor.LanguageWizard.Globals.LastPage = this.Name;

                            // go to download since language needs to change
                            return "Download";
                        }

                }
                else
                {
                    Quabedor.LanguageWizard.Globals.Language = comboBoxSelectLanguage.Text;

                    if (Quabedor.LanguageWizard.Globals.Language == "Fingerprint")
                    {
                        Quabedor.LanguageWizard.Globals.Language = "FP";
                    }
                    else if (Quabedor.LanguageWizard.Globals.Language == "Direct Protocol")
                    {
                        Quabedor.LanguageWizard.Globals.Language = "DP";
                    }

                    // save last page
                    Quabedor.LanguageWizard.Globals.LastPage = this.Name;

                    // go to download since language needs to change
                    return "Download";
                }

            }

            // Languages missing from the supported list arrive here without a dialog, because the
            // user was already warned when choosing them in SelectedValueChanged.
            Quabedor.LanguageWizard.Globals.Language = comboBoxSelectLanguage.Text;

            if (Quabedor.LanguageWizard.Globals.Language == "Fingerprint")
            {
                Quabedor.LanguageWizard.Globals.Language = "FP";
            }
            else if (Quabedor.LanguageWizard.Globals.Language == "Direct Protocol")
            {
                Quabedor.LanguageWizard.Globals.Language = "DP";
            }

            // save last page
            Quabedor.LanguageWizard.Globals.LastPage = this.Name;

            // go to download since language needs to change
            return "Download";

		}

	protected override string OnWizardBack()
        {
            // Returns the page recorded in SelectLanguage_Enter, not a fixed page.
            return m_LastPage;
	}
	#endregion

	/// <summary>
	/// Same trail logic as Login_Enter. Arriving from Login, whose timer set Globals.LastPage to
	/// "Login": that differs from "SelectLanguage" and from the empty m_NextPage, so m_LastPage
	/// becomes "Login" and Back returns there. When LastPage already equals this page's name,
	/// nothing changes.
	/// </summary>
	private void SelectLanguage_Enter(object sender, System.EventArgs e)
	{
	    // Only update last page, when going forward
	    if (this.Name != Quabedor.LanguageWizard.Globals.LastPage)
            {
		// Save last page if going forward
		// Since next's prev is not next's back
		if (Quabedor.LanguageWizard.Globals.LastPage != m_NextPage)
		{
		    m_LastPage = Quabedor.LanguageWizard.Globals.LastPage;
		}
		else
		{
		    Quabedor.LanguageWizard.Globals.LastPage = m_LastPage;
		}
	    }
	}

        private void comboBoxSelectLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Enables Next only for a non-empty entry that differs from the current-language label,
        /// and passes its code to the device as NewLanguage. Example: label "Fingerprint", pick
        /// "Direct Protocol", and convertedLang is "DP". If "DP" is not in
        /// PrintSetSupportedLanguages a warning appears, yet Next is still enabled and NewLanguage
        /// becomes "DP".
        /// </summary>
        private void comboBoxSelectLanguage_SelectedValueChanged(object sender, System.EventArgs e)
        {
            string stringTemp = comboBoxSelectLanguage.Items[comboBoxSelectLanguage.SelectedIndex].ToString();

            // check for a selectedindex that doesnt exist yet
            if (stringTemp.Length == 0)
            {
                // dont do anything
                this.Wizard.SetWizardButtons(WizardButton.Back);
                return;
            } // end if

            // Reselecting the current language leaves only Back enabled, since there is nothing to
            // change.
            if (stringTemp == lblCurrentLanguage.Text)
            {
                // dont allow pressing next
                this.Wizard.SetWizardButtons(WizardButton.Back);
            }
            else
            {
                // is the language PrintSet supported
                bool printsetLang = false;

                // string to determine printset supported languages
                string convertedLang = "";

                if (stringTemp == "Fingerprint")
                {
                    convertedLang = "FP";
                }
                else if (stringTemp == "Direct Protocol")
                {
                    convertedLang = "DP";
                }
                else
                {
                    convertedLang = stringTemp;
                }


                // search through all PrintSet supported languages
                foreach (string IndividualLang in Quabedor.LanguageWizard.Globals.gobjDevice.PrintSetSupportedLanguages)
                {
                    if (convertedLang == IndividualLang)
                    {
                        printsetLang = true;
                        break;
                    }
                }

                // The warning only informs; it does not block the choice.
                if (printsetLang == false)
                {
                    // not supported MessageBox
                    MessageBox.Show("PrintSet will change the command language to " + stringTemp + " .\r\n" +
                                      "\r\n" +
                                      "After switching to the new command language,\r\n" +
                                      "your printer will be removed from PrintSet.\r\n" +
                                      "You will not be able to use PrintSet to configure the printer."
                        , "Language not supported by PrintSet", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                this.Wizard.SetWizardButtons(WizardButton.Next | WizardButton.Back);
                // Set on every valid new selection, so the device client holds the last choice
                // made before Next.
                Quabedor.LanguageWizard.Globals.gobjDevice.NewLanguage = convertedLang;
            } // end if

        }
    }
}
