/*
 * Shows the connected printer's name, model, firmware, network type and picture, and copies its
 * wireless, TCP/IP and EAP settings into Globals when the page loads. On Next it does not move on
 * directly: OnWizardNext subscribes to the device's WWAsyncResultEvent, calls CheckNWLogin and
 * returns null so the wizard stays on this page. The result handler only records flags, and
 * resultTimer polls them, then jumps to "IPSettings" on success or "Login" on failure. TaskCleanup
 * removes those subscriptions and restores the progress manager's default presentation, and runs
 * on later page exits and on Dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Quabedor.WizardTemplate;
using Quabedor.Shared;

using Quabedor.Shared.Progress;
using Quabedor.Shared.Async;

namespace Quabedor.WirelessWizard
{
	public class WelcomePage : ExteriorWizardPage
	{
    // Designer fields
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label firmwareLabel;
    private System.Windows.Forms.Label modelLabel;
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.Label connectionLabel;

    /// <summary>
    /// Obtained in WelcomePage_Load and null until then, which is why TaskCleanup checks it before
    /// touching any handlers.
    /// </summary>
    private ProgressManager _pm = null;

    private System.Windows.Forms.Timer resultTimer;
    /// <summary>
    /// Written by the async result handler and read by resultTimer_Tick; OnWizardNext clears both
    /// before each login check so an earlier result cannot trigger navigation.
    /// </summary>
    private bool _resultReceived = false;
    private bool _loginOk = false;

    /// <summary>
    /// Makes the first OnKillActive skip TaskCleanup; every later call runs it.
    /// </summary>
    private bool _firstTime = true;

    //global page navigation params
    private string m_LastPage = "";
    /// <summary>
    /// m_LastPage holds the page that led here; OnSetActive compares Globals.LastPage with
    /// m_NextPage to tell a forward arrival from a Back.
    /// </summary>
    private string m_NextPage = "";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public WelcomePage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
          components.Dispose();

        // Runs only when disposing is true, not on the finalizer thread, so the handlers on the
        // shared device and progress manager are removed before the page goes away.
        TaskCleanup();
      }

      base.Dispose( disposing );
    }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WelcomePage));
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.connectionLabel = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.firmwareLabel = new System.Windows.Forms.Label();
      this.modelLabel = new System.Windows.Forms.Label();
      this.nameLabel = new System.Windows.Forms.Label();
      this.resultTimer = new System.Windows.Forms.Timer(this.components);
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_titleLabel
      // 
      this.m_titleLabel.Name = "m_titleLabel";
      this.m_titleLabel.Size = new System.Drawing.Size(374, 39);
      this.m_titleLabel.Text = "Welcome to the Network Setup Wizard";
      this.m_titleLabel.Click += new System.EventHandler(this.m_titleLabel_Click);
      // 
      // m_watermarkPicture
      // 
      this.m_watermarkPicture.Image = ((System.Drawing.Image)(resources.GetObject("m_watermarkPicture.Image")));
      this.m_watermarkPicture.Name = "m_watermarkPicture";
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(176, 56);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(352, 31);
      this.label1.TabIndex = 2;
      this.label1.Text = "This wizard will help you configure your printer\'s network settings.";
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(176, 296);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(280, 20);
      this.label2.TabIndex = 3;
      this.label2.Text = "To continue, click Next.";
      // 
      // label11
      // 
      this.label11.Location = new System.Drawing.Point(0, 0);
      this.label11.Name = "label11";
      this.label11.TabIndex = 0;
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point(0, 0);
      this.label9.Name = "label9";
      this.label9.TabIndex = 0;
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(0, 0);
      this.label8.Name = "label8";
      this.label8.TabIndex = 0;
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(0, 0);
      this.label7.Name = "label7";
      this.label7.TabIndex = 0;
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(0, 0);
      this.label6.Name = "label6";
      this.label6.TabIndex = 0;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.connectionLabel);
      this.groupBox1.Controls.Add(this.pictureBox1);
      this.groupBox1.Controls.Add(this.firmwareLabel);
      this.groupBox1.Controls.Add(this.modelLabel);
      this.groupBox1.Controls.Add(this.nameLabel);
      this.groupBox1.Location = new System.Drawing.Point(176, 112);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(328, 128);
      this.groupBox1.TabIndex = 9;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Printer Information";
      // 
      // connectionLabel
      // 
      this.connectionLabel.Location = new System.Drawing.Point(12, 56);
      this.connectionLabel.Name = "connectionLabel";
      this.connectionLabel.Size = new System.Drawing.Size(188, 16);
      this.connectionLabel.TabIndex = 19;
      this.connectionLabel.Text = "Network Type: Wireless";
      // 
      // pictureBox1
      // 
      this.pictureBox1.Location = new System.Drawing.Point(204, 20);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(120, 100);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox1.TabIndex = 18;
      this.pictureBox1.TabStop = false;
      // 
      // firmwareLabel
      // 
      this.firmwareLabel.Location = new System.Drawing.Point(12, 72);
      this.firmwareLabel.Name = "firmwareLabel";
      this.firmwareLabel.Size = new System.Drawing.Size(188, 36);
      this.firmwareLabel.TabIndex = 16;
      this.firmwareLabel.Text = "Firmware: Fingerprint 8.30";
      // 
      // modelLabel
      // 
      this.modelLabel.Location = new System.Drawing.Point(12, 40);
      this.modelLabel.Name = "modelLabel";
      this.modelLabel.Size = new System.Drawing.Size(188, 16);
      this.modelLabel.TabIndex = 15;
      this.modelLabel.Text = "Model: PF4i";
      // 
      // nameLabel
      // 
      this.nameLabel.Location = new System.Drawing.Point(12, 24);
      this.nameLabel.Name = "nameLabel";
      this.nameLabel.Size = new System.Drawing.Size(188, 16);
      this.nameLabel.TabIndex = 14;
      this.nameLabel.Text = "Name: Logistics 1";
      // 
      // resultTimer
      // 
      this.resultTimer.Tick += new System.EventHandler(this.resultTimer_Tick);
      // 
      // WelcomePage
      // 
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Name = "WelcomePage";
      this.Size = new System.Drawing.Size(592, 336);
      this.Load += new System.EventHandler(this.WelcomePage_Load);
      this.Enter += new System.EventHandler(this.WelcomePage_Enter);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.m_titleLabel, 0);
      this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
      this.Controls.SetChildIndex(this.groupBox1, 0);
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
		#endregion

    protected override bool OnSetActive()
    {
      // If the base page refuses activation, none of the navigation bookkeeping below runs.
      if (base.OnSetActive() == false)
        return false;

      //disable if not wanted
      Wizard.SetWizardButtons(WizardButton.Next);

      //set last page
      //if we're not from the last page or we're not going to the next page
      if (this.Name != Globals.LastPage)
      {
        //and we came from the next page
        if (Globals.LastPage != m_NextPage)
        {
          // Example: arriving from a page that set Globals.LastPage to "X" stores "X" here; a page
          // entered while Globals.LastPage equals this page's own Name changes nothing.
          m_LastPage = Globals.LastPage;
        }
        //otherwise, we must be going Back so we reset the var and return
        else
          Globals.LastPage = m_LastPage;
      }

      return true;
    }

    protected override bool OnKillActive()
    {
      if (_firstTime == true)
      {
        _firstTime = false;
      }
      else
      {
        TaskCleanup();
      }

      // The page may be left only if the Windows Forms validation of its controls succeeds.
      bool TrueFalse = base.Validate();

      return TrueFalse;
    }

    private void WelcomePage_Load(object sender, System.EventArgs e)
    {
      // Any exception from the device reads below is caught and shown once; fields after the
      // failing read keep their earlier Globals values, and the labels keep their designer text.
      try
      {
        //get a handle on a copy of the progress manager object
        _pm = ProgressManager.GetInstance();
        
        //override default MessageBox presentation object
        _pm.PrivateProgress = false;
        
        // get printer's wireless parameters
        Globals.Username = Globals.gobjDevice.Username;
        Globals.Password = Globals.gobjDevice.Password;
        Globals.SSID = Globals.gobjDevice.SSID;
        Globals.EAPType = Globals.gobjDevice.EAPType;
        Globals.WPA = Globals.gobjDevice.WPAEnable;
        Globals.ActiveWEPkey = Globals.gobjDevice.ActiveWEPkey;
      
        // Infer the authentication type from the network data
        if (Globals.EAPType.Equals("OFF"))
        {
          if (Globals.WPA.Equals("ON"))
          {
            Globals.AuthenticationType = 3;
          }
          else
          {
            if (Globals.ActiveWEPkey.Equals("0"))
            {
              Globals.AuthenticationType = 0;
            }
            else
            {
              Globals.AuthenticationType = 1;
            }
          }
        }
        else
        {
          if (Globals.WPA.Equals("ON"))
          {
            Globals.AuthenticationType = 3;
          }
          else
          {
            Globals.AuthenticationType = 2;
          }
        }
        Globals.PresharedKey = Globals.gobjDevice.PresharedKey;
        Globals.WEPKey1 = Globals.gobjDevice.WEPKey1;
        Globals.WEPKey2 = Globals.gobjDevice.WEPKey2;
        Globals.WEPKey3 = Globals.gobjDevice.WEPKey3;
        Globals.WEPKey4 = Globals.gobjDevice.WEPKey4;

        // TCP/IP parameters
        Globals.IPSelection = Globals.gobjDevice.IPSelection;
        Globals.IPAddress = Globals.gobjDevice.IPAddress;
        Globals.IPNetmask = Globals.gobjDevice.IPNetmask;
        Globals.IPDefaultRouter = Globals.gobjDevice.IPDefaultRouter;
        Globals.IPNameServer = Globals.gobjDevice.IPNameServer;

        // EAP Settings
        Globals.InnerAuthentication = Globals.gobjDevice.InnerAuthentication;
        Globals.OuterName = Globals.gobjDevice.OuterName;
        Globals.EAP_Password = Globals.gobjDevice.EAP_Password;
        Globals.ServerCommonName1 = Globals.gobjDevice.ServerCommonName1;
        Globals.ServerCommonName2 = Globals.gobjDevice.ServerCommonName2;
        Globals.EAP_Username = Globals.gobjDevice.EAP_Username;
        Globals.ValidateServerCertificate = Globals.gobjDevice.ValidateServerCertificate;
        Globals.CertificateInPrinter = Globals.gobjDevice.CertificateInPrinter;
        Globals.CertificatePassword = Globals.gobjDevice.CertificatePassword;
        Globals.CertificatePath = Globals.gobjDevice.CertificatePath;

        // set the printer label
        firmwareLabel.Text = "Firmware: " + Globals.gobjDevice.Firmware;
        modelLabel.Text = "Model: " + Globals.gobjDevice.Model;
        nameLabel.Text = "Name: " + Globals.gobjDevice.Name;

        //wireless wizard only works with wireless printers, but still show it
        if (Globals.gobjDevice.IsWireless)
          connectionLabel.Text = "Network Type: Wireless";
        else
          connectionLabel.Text = "Network Type: Wired";

        // The picture box changes only when the device supplies an image; the as-cast yields null
        // if the object is not an Image.
        if (((IDevice)Globals.gobjDevice).DeviceInfo.Image != null)
          this.pictureBox1.Image = ((IDevice)Globals.gobjDevice).DeviceInfo.Image as System.Drawing.Image;
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, "Error (" + ex.Message + ") when initializing Wireless Wizard.", "Error");
      }
    }


    protected override string OnWizardNext()
    {
      //we're going to try and automatically log in to the network so I
      //can tailor the wizard and it's flow for both network types
      //if we fail, we'll go to the login page for the user to manually log in

      Globals.LastPage = this.Name;

      //startup result validator
      resultTimer.Enabled = true;
      _resultReceived = false;
      _loginOk = false;

      //animate the cursor, kewl!
      this.Cursor = Cursors.WaitCursor;
      // Both cursors return to default only in the result handler, so they stay busy until the
      // printer answers.
      Wizard.Cursor = Cursors.WaitCursor;
      
      #region Added Code
      //hookup event for result handler and...
      Globals.gobjDevice.WWAsyncResultEvent -= new AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);
      Globals.gobjDevice.WWAsyncResultEvent += new AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);

      if(_pm.PrivateProgress == false)
      {
        // Subscribing only while PrivateProgress is false stops repeated Next clicks from adding
        // the handlers twice; setting it to true marks them as attached until TaskCleanup sets it
        // back.
        try
        {
          _pm.PrivateProgress = true;
          _pm.QuitPresentation += new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
          _pm.Changed += new ProgressManager.PresentationEventHandler(pm_Changed);
        }
        catch(Exception)
        {
          //probably a bogus recursive handler
        }
      }

      // get login status here and auto jump to next page
      Globals.gobjDevice.CheckNWLogin(Globals.Username, Globals.Password);
			#endregion
      
      // return a null string cause we don't want the base to yank the page
      // until we know what network status we want to show
      return null;
    }

    private void m_titleLabel_Click(object sender, System.EventArgs e)
    {
    
    }

    private void WelcomePage_Enter(object sender, System.EventArgs e)
    {
    
    }

    /// <summary>
    /// Only stores the outcome; navigation is left to resultTimer_Tick, which as a Windows Forms
    /// timer runs on the UI thread.
    /// </summary>
    private void gobjDevice_WWAsyncResultEvent(object sender, AsyncResultEventArgs e)
    {
      this.Cursor = Cursors.Default;
      Wizard.Cursor = Cursors.Default;

      //got result flag
      _resultReceived = true;

      // make note of result
      if(e.Result == true)
      {
        _loginOk = true;
      }
      else
      {
        _loginOk = false;
      }
    }

    private void pm_QuitPresentation(object sender, PresentationEventArgs e)
    {
    
    }

    private void  pm_Changed(object sender, PresentationEventArgs e)
    {
    
    }

    /// <summary>
    /// Forwards a provider's task to the shared progress manager so that CountTask includes it;
    /// TaskCleanup aborts only while CountTask is above zero.
    /// </summary>
    private void _prov_AddTask(object sender, ProgressProviderEventArgs e)
    {
      _pm.AddTask(e.Task);
    }

    private void _prov_KillTask(object sender, ProgressProviderEventArgs e)
    {
      _pm.RemoveTask(e.Task);
    }

    /// <summary>
    /// The designer sets no Interval, so the Timer default applies. The timer is stopped and the
    /// flag cleared before navigating, so a single result cannot cause two page changes.
    /// </summary>
    private void resultTimer_Tick(object sender, System.EventArgs e)
    {
      if (_resultReceived == true)
      {
        resultTimer.Enabled = false;
        _resultReceived = false;

        //remove async handler
        Globals.gobjDevice.WWAsyncResultEvent -= new AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);
                      
        // check result
        if (_loginOk == true)
        {
          //yeah! go directly to the next page
          Wizard.GotoPage("IPSettings");
        }
        else
        {
          //aww..so close! go to the login page
          Wizard.GotoPage("Login");
        }
      }
    }

    /// <summary>
    /// Removing the handlers does nothing if they were never attached, because removing a delegate
    /// that is not subscribed has no effect; a new delegate instance matches the attached one
    /// because delegates compare by target and method.
    /// </summary>
    private void TaskCleanup()
    {
      //cleanup stuff here before engaging the next page
      if(_pm != null)
      {
        //stop ongoing progress tasks
        if (_pm.CountTask > 0)
          _pm.Abort();

        //remove async handler
        Globals.gobjDevice.WWAsyncResultEvent -= new AsyncResultEventHandler(gobjDevice_WWAsyncResultEvent);

        //reset to original presentation object
        _pm.PrivateProgress = false;
        _pm.QuitPresentation -= new ProgressManager.PresentationEventHandler(pm_QuitPresentation);
        _pm.Changed -= new ProgressManager.PresentationEventHandler(pm_Changed);
      }//end cleanup
    }
	}
}
