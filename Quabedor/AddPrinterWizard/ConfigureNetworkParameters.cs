/*
 * Dialog that takes a printer's IP address and port, checks them, and reads the printer's identity
 * into the wizard's shared Globals. OK first tries an unsecured connection. If the shared
 * NetworkAutoConnect reports a connection error, the handler closes it and retries over SSL. In
 * the SSL path, a login dialog supplies credentials that are sent as an authentication query, and
 * a successful reply reruns the same information read. Background work runs through delegate
 * BeginInvoke while the UI thread polls with DoEvents, so Cancel can set _cancel and abort the
 * connection. On success the form sets Tag to "1" and ends ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Quabedor.Shared;
using Quabedor.Communication;
using Quabedor.HCD.Core.Device;
using Quabedor.IPAddressControl;
using Quabedor.Shared.AppCfg;


namespace Quabedor.AddPrinterWizard
{
	/// <summary>
	/// Summary description for ConfigureNetworkParameters.
	/// </summary>
	public class ConfigureNetworkParameters : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by Cancel and by a failed information read. The polling loops abort the connection
		/// while it is true, and RunConnectPrinter stores nothing when it is true.
		/// </summary>
		private bool _cancel = false;
		private Button okButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label lblPortNumber;
		private System.Windows.Forms.Label lblIPAddress;
		private Quabedor.IPAddressControl.IPAddressControl ipAddressControl1;
		private ErrorProvider errProviderIPAddress;
		private ErrorProvider errProviderPort;
		private System.Windows.Forms.TextBox txtPortNumber;
		private PrinterLogin printerLogin;
		/// <summary>
		/// One connection object shared by the unsecured attempt, the SSL retry and the
		/// authentication query. Handlers are added to and removed from it as each stage starts and
		/// ends.
		/// </summary>
		private NetworkAutoConnect _networkAutoConnect = new NetworkAutoConnect();
		/// <summary>
		/// Total width already added for the address control, so each SizeChanged applies only the
		/// new difference.
		/// </summary>
		private int _appliedGrowth = 0;
		public ConfigureNetworkParameters()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Switches the shared settings to unsecured and keeps the error handler hooked only while
		/// the read runs, so a connection error during it starts the secure retry. The
		/// InvokeRequired branch runs the same steps on the UI thread.
		/// </summary>
		private void ConnectUnsecurePrinter()
		{
			if( this.InvokeRequired ) {
				this.Invoke( new MethodInvoker( delegate() {
					SecureCommunicationInfo.Instance.UseUnsecure();
					_networkAutoConnect.OnErrorConnected += new EventHandler(_networkAutoConnect_ErrorConnected);
					RunConnectPrinter();
					_networkAutoConnect.OnErrorConnected -= new EventHandler(_networkAutoConnect_ErrorConnected);
				}));
				return;
			}
			SecureCommunicationInfo.Instance.UseUnsecure();
			_networkAutoConnect.OnErrorConnected += new EventHandler(_networkAutoConnect_ErrorConnected);
			RunConnectPrinter();
			_networkAutoConnect.OnErrorConnected -= new EventHandler(_networkAutoConnect_ErrorConnected);
	
		}
		/// <summary>
		/// Shows the login dialog modally on the UI thread and copies the entered username and
		/// password into the shared settings on OK. On any other result it restores the default
		/// cursor and returns false.
		/// </summary>
		private bool ShowLoginForm()
		{
			bool isOk = false;
			
			if( this.InvokeRequired ) {
				this.Invoke( new MethodInvoker( delegate() {	printerLogin = new PrinterLogin();
					if( printerLogin.ShowDialog() == DialogResult.OK ) {
						SecureCommunicationInfo.Instance.UserName	= printerLogin.Username;
						SecureCommunicationInfo.Instance.PassWord	= printerLogin.Password;
						isOk = true; 
					}  else {
						this.Cursor = Cursors.Default;
						isOk = false;
					}
					printerLogin.Dispose(); }));
			} else {
				printerLogin = new PrinterLogin();
				if( printerLogin.ShowDialog() == DialogResult.OK ) {
					SecureCommunicationInfo.Instance.UserName	= printerLogin.Username;
					SecureCommunicationInfo.Instance.PassWord	= printerLogin.Password;
					isOk = true; 
				}  else {
					this.Cursor = Cursors.Default;
					isOk = false;
				}
				printerLogin.Dispose();
			}
			return isOk; 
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
			this.components = new System.ComponentModel.Container();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.lblIPAddress = new System.Windows.Forms.Label();
			this.lblPortNumber = new System.Windows.Forms.Label();
			this.txtPortNumber = new System.Windows.Forms.TextBox();
			this.ipAddressControl1 = new Quabedor.IPAddressControl.IPAddressControl();
			this.errProviderIPAddress = new System.Windows.Forms.ErrorProvider(this.components);
			this.errProviderPort = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errProviderIPAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errProviderPort)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(128, 160);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(84, 24);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(218, 160);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(84, 24);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// lblIPAddress
			// 
			this.lblIPAddress.Location = new System.Drawing.Point(45, 54);
			this.lblIPAddress.Name = "lblIPAddress";
			this.lblIPAddress.Size = new System.Drawing.Size(100, 25);
			this.lblIPAddress.TabIndex = 8;
			this.lblIPAddress.Text = "IP address";
			this.lblIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPortNumber
			// 
			this.lblPortNumber.Location = new System.Drawing.Point(45, 98);
			this.lblPortNumber.Name = "lblPortNumber";
			this.lblPortNumber.Size = new System.Drawing.Size(99, 25);
			this.lblPortNumber.TabIndex = 9;
			this.lblPortNumber.Text = "Port number";
			this.lblPortNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPortNumber
			// 
			this.txtPortNumber.Location = new System.Drawing.Point(153, 101);
			this.txtPortNumber.Name = "txtPortNumber";
			this.txtPortNumber.Size = new System.Drawing.Size(108, 20);
			this.txtPortNumber.TabIndex = 10;
			this.txtPortNumber.Text = "9300";
			// 
			// ipAddressControl1
			// 
			this.ipAddressControl1.BackColor = System.Drawing.SystemColors.Window;
			this.ipAddressControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipAddressControl1.Location = new System.Drawing.Point(153, 57);
			this.ipAddressControl1.MinimumSize = new System.Drawing.Size(108, 20);
			this.ipAddressControl1.Name = "ipAddressControl1";
			this.ipAddressControl1.ReadOnly = false;
			this.ipAddressControl1.Size = new System.Drawing.Size(108, 20);
			this.ipAddressControl1.SizeChanged+=new EventHandler(ipAddressControl1_SizeChanged);
			this.ipAddressControl1.TabIndex = 11;
			// 
			// errProviderIPAddress
			// 
			this.errProviderIPAddress.ContainerControl = this;
			// 
			// errProviderPort
			// 
			this.errProviderPort.ContainerControl = this;
			// 
			// ConfigureNetworkParameters
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(332, 207);
			this.ControlBox = false;
			this.Controls.Add(this.ipAddressControl1);
			this.Controls.Add(this.txtPortNumber);
			this.Controls.Add(this.lblPortNumber);
			this.Controls.Add(this.lblIPAddress);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigureNetworkParameters";
			this.ShowInTaskbar = false;
			this.Text = "Network Parameters";
			this.Load += new System.EventHandler(this.ConfigureNetworkParameters_Load);
			((System.ComponentModel.ISupportInitialize)(this.errProviderIPAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errProviderPort)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Centers on the owner and loads the localized texts for the title, buttons and labels.
		/// </summary>
		private void ConfigureNetworkParameters_Load(object sender, System.EventArgs e)
		{
			this.CenterToParent();
			//Set dialog text
			cancelButton.Text				= Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Cancel");
			Text							= Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Title_NetworkParameters");
			okButton.Text					= Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK");
			lblIPAddress.Text				= Quabedor.Shared.AppCfg.Globals.GetString("General_GridLabel_IPAddress");
			lblPortNumber.Text				= Quabedor.Shared.AppCfg.Globals.GetString("ACWizard_Label_PortNum");
			ipAddressControl1.Text		= "0.0.0.0";
			txtPortNumber.Text				= "9300";
		}
		/// <summary>
		/// Ref parameters let the worker fill in the printer details; EndInvoke copies them back
		/// into the caller's locals.
		/// </summary>
		private delegate void RunConnectDelegate(ref string deviceid,ref string commandLanguage,ref string firmware,ref string model,
			ref string printername,string ipAddress,int port);
		private void okButton_Click(object sender, System.EventArgs e)
		{
			if( ipAddressControl1.Text == "0.0.0.0"){
				errProviderPort.SetError(ipAddressControl1, Quabedor.Shared.AppCfg.Globals.GetString("NetworkConnection_InvalidIPAddressException"));
				return;
			}
			if( ipAddressControl1.Text == "..."){
				errProviderPort.SetError(ipAddressControl1, Quabedor.Shared.AppCfg.Globals.GetString("NetworkConnection_InvalidIPAddressException"));
				return;
			}

			// Clears an earlier address error once the address passes.
			errProviderPort.SetError(ipAddressControl1,"");
				
			if( txtPortNumber.Text.Trim()=="")
			{
				errProviderPort.SetError(txtPortNumber, Quabedor.Shared.AppCfg.Globals.GetString("Page_PopupMsg_Integer") + " 1024-65535");
				return;
			}
			else
			{
				int portNumber;
				// The port must parse as an integer from 1024 to 65535. "80" and "70000" parse but
				// fall outside the range, and "abc" does not parse.
				if( !int.TryParse(txtPortNumber.Text, out portNumber) ||
					portNumber > 65535 ||
					portNumber < 1024 )
				{
					errProviderPort.SetError(txtPortNumber, Quabedor.Shared.AppCfg.Globals.GetString("Page_PopupMsg_Integer") + " 1024-65535");
					return;
				}
				else
				{
					errProviderPort.SetError(txtPortNumber, "");
				}
			}
			try
			{
				// Clears an earlier cancel so the polling loops do not abort this new attempt at
				// once.
				this._cancel = false;
				this.Cursor = Cursors.WaitCursor;
				ConnectUnsecurePrinter();
			}
			catch(Exception)
			{
				// An exception from the attempt unhooks every handler this dialog may have added
				// and closes the connection before the user is told.
				_networkAutoConnect.OnErrorConnected					-=new EventHandler(_networkAutoConnect_ErrorConnected);
				_networkAutoConnect.OnSSLServerAuthentication			-=new OnSSLConnectedHandler(NetworkAutoConnect_OnSSLConnected);
				_networkAutoConnect.OnUserAuthenticationSuccess			-=new OnUserAuthenticationSuccessHandler(NetworkAutoConnect_OnUserAuthenticationSuccess);
				_networkAutoConnect.OnErrorSSLConnected					-=new OnErrorSSLConnectionHandler( _networkAutoConnect_ErrorSSLConnected );
				_networkAutoConnect.Close();
				// A secure retry that ran (IsSecurePort set) has already told the user its outcome.
				if( !SecureCommunicationInfo.Instance.IsSecurePort )
					ShowMessage(Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Message_ConnectPrinterError"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
				SetCursorDefault();
			}
		}

		/// <summary>
		/// Marks the port as secure and hooks the SSL, authentication and SSL-error handlers. It
		/// then opens the connection on a worker while the UI thread polls.
		/// </summary>
		private void ConnectSecurePrinter()
		{
			SecureCommunicationInfo.Instance.IsSecurePort = true;
			_networkAutoConnect.OnSSLServerAuthentication			+=new OnSSLConnectedHandler(NetworkAutoConnect_OnSSLConnected);
			_networkAutoConnect.OnUserAuthenticationSuccess			+=new OnUserAuthenticationSuccessHandler(NetworkAutoConnect_OnUserAuthenticationSuccess);
			_networkAutoConnect.OnErrorSSLConnected					+=new OnErrorSSLConnectionHandler( _networkAutoConnect_ErrorSSLConnected );

			string ipAddress = ipAddressControl1.Text.Trim();
			string port	= txtPortNumber.Text;
			// The completion callbacks are empty; completion is found by polling IsCompleted
			// instead.
			AsyncCallback cb = this.RunSecureConnectCompleted;
			RunSecureConnectDelegate rcd = this.RunSecureConnect;
			IAsyncResult iar = rcd.BeginInvoke(ipAddress, int.Parse(port), cb, null);

			// DoEvents keeps the dialog responsive, so a Cancel click can set _cancel, which
			// aborts the connection. The 100 ms sleep spaces out the checks.
			while (!iar.IsCompleted)
			{
				System.Windows.Forms.Application.DoEvents();
				if (_cancel)
				{
					_networkAutoConnect.Abort();
				}
				System.Threading.Thread.Sleep(100);
			}
			// EndInvoke rethrows any exception thrown by RunSecureConnect to this caller.
			rcd.EndInvoke(iar);

		}
		/// <summary>
		/// Ends the secure attempt when the SSL connection fails. It unhooks the SSL handlers,
		/// closes the connection, reports the error and resets the cursor, leaving the dialog open.
		/// </summary>
		private void _networkAutoConnect_ErrorSSLConnected( object sender, EventArgs e ) {
			_networkAutoConnect.OnSSLServerAuthentication			-=new OnSSLConnectedHandler(NetworkAutoConnect_OnSSLConnected);
			_networkAutoConnect.OnUserAuthenticationSuccess			-=new OnUserAuthenticationSuccessHandler(NetworkAutoConnect_OnUserAuthenticationSuccess);
			_networkAutoConnect.OnErrorSSLConnected					-=new OnErrorSSLConnectionHandler( _networkAutoConnect_ErrorSSLConnected );
			
			//Connection error
			_networkAutoConnect.Close();
			ShowMessage(Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Message_ConnectPrinterError"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
			SetCursorDefault();

		}
		/// <summary>
		/// Runs on a failed unsecured connection. Removing itself first keeps a later error from
		/// starting another retry, and the connection is closed before the secure attempt reuses
		/// it.
		/// </summary>
		private void _networkAutoConnect_ErrorConnected( object sender, EventArgs e ) {
			//redo the sequence with secured connection
			_networkAutoConnect.OnErrorConnected			-=new EventHandler( _networkAutoConnect_ErrorConnected );
			//close
			_networkAutoConnect.Close();
			ConnectSecurePrinter();
		}
		/// <summary>
		/// Unhooks the SSL handlers whatever the outcome.
		/// </summary>
		private void NetworkAutoConnect_OnUserAuthenticationSuccess( object sender, EventArgs e ) {
			_networkAutoConnect.OnSSLServerAuthentication			-=new OnSSLConnectedHandler(NetworkAutoConnect_OnSSLConnected);
			_networkAutoConnect.OnUserAuthenticationSuccess			-=new OnUserAuthenticationSuccessHandler(NetworkAutoConnect_OnUserAuthenticationSuccess);
			_networkAutoConnect.OnErrorSSLConnected					-=new OnErrorSSLConnectionHandler( _networkAutoConnect_ErrorSSLConnected );
			
			// A null EventArgs is treated as failed authentication: warn, reset the cursor and
			// close. Otherwise the printer information is read again, and RunConnect closes the
			// connection afterwards because IsSecurePort is set.
			if( e == null ) {
				ShowMessage(Quabedor.Shared.AppCfg.Globals.GetString("User_Authen_Failed"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Warning"), "warning", Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
				SetCursorDefault();
				_networkAutoConnect.Close();
			} else {
				RunConnectPrinter();
			}
		}
		private void NetworkAutoConnect_OnSSLConnected(object sender, SSLConnectedEventArgs e)
		{
			if( e.Status == SSLConnectedEventArgs.SSL_STATUS_OK ) { //Secure channel created
				// A successful login marks the channel secure and sends the credentials as a
				// newline-terminated UserAuthentication DevInfo request.
				if( ShowLoginForm()) {
					SecureCommunicationInfo.Instance.IsSecureChannel = true;
					
					string str = String.Format("<DevInfo Action=\"UserAuthentication\"><Username>{0}</Username><Password>{1}</Password></DevInfo>\n" ,SecureCommunicationInfo.Instance.UserName ,SecureCommunicationInfo.Instance.PassWord);
				
					try{

					_networkAutoConnect.SendAuthenQuery(str);

					}catch(Exception){
					
						// A failed send unhooks the handlers, closes the connection, reports the
						// error and ends the dialog without a selected printer.
						_networkAutoConnect.OnSSLServerAuthentication			-=new OnSSLConnectedHandler(NetworkAutoConnect_OnSSLConnected);
						_networkAutoConnect.OnUserAuthenticationSuccess			-=new OnUserAuthenticationSuccessHandler(NetworkAutoConnect_OnUserAuthenticationSuccess);
						_networkAutoConnect.OnErrorSSLConnected					-=new OnErrorSSLConnectionHandler( _networkAutoConnect_ErrorSSLConnected );
			
						//Connection error
						_networkAutoConnect.Close();
						ShowMessage(Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Message_ConnectPrinterError"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
						CloseForm();
					}

				} else {
					// A cancelled login ends the dialog with Tag left unset, which the wizard page
					// treats as no printer found.
					_networkAutoConnect.OnSSLServerAuthentication			-=new OnSSLConnectedHandler(NetworkAutoConnect_OnSSLConnected);
					_networkAutoConnect.OnUserAuthenticationSuccess			-=new OnUserAuthenticationSuccessHandler(NetworkAutoConnect_OnUserAuthenticationSuccess);
					_networkAutoConnect.OnErrorSSLConnected					-=new OnErrorSSLConnectionHandler( _networkAutoConnect_ErrorSSLConnected );
					_networkAutoConnect.Close();
					CloseForm();
				}
			} else if( e.Status == SSLConnectedEventArgs.SSL_STATUS_ERROR ) { //Unable to validate CA certificate
				// A failed certificate check shows a standard message box, then ends the dialog
				// the same way.
				_networkAutoConnect.OnSSLServerAuthentication			-=new OnSSLConnectedHandler(NetworkAutoConnect_OnSSLConnected);
				_networkAutoConnect.OnUserAuthenticationSuccess			-=new OnUserAuthenticationSuccessHandler(NetworkAutoConnect_OnUserAuthenticationSuccess);
				_networkAutoConnect.OnErrorSSLConnected					-=new OnErrorSSLConnectionHandler( _networkAutoConnect_ErrorSSLConnected );
				_networkAutoConnect.Close();

				MessageBox.Show(this, Quabedor.Shared.AppCfg.Globals.GetString("Validate_Certificate_Failed"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				CloseForm();

			}
		}
		private delegate void RunSecureConnectDelegate(string ipAddress, int port);

		/// <summary>
		/// Invoke blocks until the box is dismissed, so a worker thread that shows a message waits
		/// for the user.
		/// </summary>
		private void ShowMessage(string message, string title, string button)
		{
			if( this.InvokeRequired ) {
				this.Invoke( new MethodInvoker( delegate() {
								 CustomMessageBox1.ShowBox(this, message, title, button); }));
			}else{
				CustomMessageBox1.ShowBox(this, message, title, button);
			}
		}
		/// <summary>
		/// Same as the three-argument overload, with an icon name passed through.
		/// </summary>
		private void ShowMessage(string message, string title, string icon, string button)
		{
			if( this.InvokeRequired ) {
				this.Invoke( new MethodInvoker( delegate() {
					CustomMessageBox1.ShowBox(this, message, title, icon, button); }));
			}else{
				CustomMessageBox1.ShowBox(this, message, title, icon, button);
			}
		}
		/// <summary>
		/// Returns the two-button box's result string; the UI-thread call assigns it through the
		/// captured local.
		/// </summary>
		private string ShowMessage2(string message, string title, string button_1, string button_2)
		{	
			string ret = string.Empty;

			if( this.InvokeRequired ) {
				this.Invoke( new MethodInvoker( delegate() {
					 ret = CustomMessageBox2.ShowBox(this, message, title, button_1, button_2); }));
			}else{
				ret = CustomMessageBox2.ShowBox(this, message, title, button_1, button_2);
			}
			return ret;
		}
		
		private void SetCursorDefault(){
			if( this.InvokeRequired ) {
				this.Invoke( new MethodInvoker( delegate() {
					this.Cursor=Cursors.Default;}));
			}else{
				this.Cursor=Cursors.Default;
			}
		}
		/// <summary>
		/// Setting DialogResult ends ShowDialog and leaves the form undisposed, as hiding it does; the
		/// caller can then read Tag before it calls Close. (Under Mono, a modal form that is only
		/// hidden leaves its owner disabled.)
		/// </summary>
		private void CloseForm(){
			if( this.InvokeRequired ) {
				this.Invoke( new MethodInvoker( delegate() {
					this.Cursor=Cursors.Default;
					this.DialogResult=DialogResult.OK;	}));
			}else{
				this.Cursor=Cursors.Default;
				this.DialogResult=DialogResult.OK;
			}
		}
		/// <summary>
		/// Reads the printer's details on a worker. Unless the attempt was cancelled or the read
		/// failed, it checks whether the device is already managed, stores the details in Globals
		/// and ends the dialog with Tag "1".
		/// </summary>
		private void RunConnectPrinter()
		{
			string ipAddress=ipAddressControl1.Text.Trim();
			string port=txtPortNumber.Text.Trim();
			string deviceid="", model="", firmware="", commandLanguage="", printername ="";

			AsyncCallback cb = this.RunConnectCompleted;
			RunConnectDelegate rcd = this.RunConnect;
			IAsyncResult iar = rcd.BeginInvoke(ref deviceid, ref commandLanguage, ref firmware, ref model, ref printername, ipAddress, int.Parse(port), cb, null);

			// Same polling as in ConnectSecurePrinter, so Cancel can abort the read.
			while (!iar.IsCompleted)
			{
				System.Windows.Forms.Application.DoEvents();
				if (_cancel)
				{
					_networkAutoConnect.Abort();
				}
				System.Threading.Thread.Sleep(100);
			}
			rcd.EndInvoke(ref deviceid, ref commandLanguage, ref firmware, ref model, ref printername, iar);
			
			// _cancel is true after a Cancel click or after RunConnect reported a failed read, so
			// neither case stores a printer.
			if(!_cancel)
			{
				bool managed_device_exist = false;

				// A device id equal to an entry in Globals.Signatures asks whether to connect
				// anyway. A return of "1" continues and marks the printer as managed; any other
				// return leaves the dialog open with the default cursor.
				foreach (string signature in Globals.Signatures) 
				{ 
					if( deviceid==signature)
					{
						string Ret_1=ShowMessage2(Quabedor.Shared.AppCfg.Globals.GetString("AutoCOnnect_OnWizardNext_Msg_Already_Managed") + "\n" + 
							Quabedor.Shared.AppCfg.Globals.GetString("AutoCOnnect_OnWizardNext_Msg_WouldYouLikeToCOnnect") , Quabedor.Shared.AppCfg.Globals.GetString("AutoCOnnect_OnWizardNext_Msg_Already_Managed"),
							Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Cancel" ) );
						if( Ret_1=="1" )
						{ 
							managed_device_exist = true;
						}
						else
						{
							SetCursorDefault();
							return;
						}
					}
				}

				// The port text already passed validation in okButton_Click, so int.Parse here
				// gets a value from 1024 to 65535.
				NetworkInfo ni = new NetworkInfo(ipAddress, int.Parse(port));
				Globals.SelectedPrinter	= new SelectedPrinterInfo();
				Globals.SelectedPrinter.DeviceInfo=new DeviceInfo();
				((DeviceInfo)Globals.SelectedPrinter.DeviceInfo).Firmware=firmware;
				((DeviceInfo)Globals.SelectedPrinter.DeviceInfo).Model=model;
				((DeviceInfo)Globals.SelectedPrinter.DeviceInfo).DeviceId=deviceid;

				Globals.SelectedPrinter.ConnectionInfo=ni;
				Globals.SelectedPrinter.ManagedDevice=managed_device_exist;
				Globals.SelectedPrinter.Signature = deviceid;
				Globals.SelectedPrinter.NetworkName = printername;
				Globals.SelectedPrinter.Model = model;
				Globals.SelectedPrinter.Firmware = firmware;
				// The same details also go into the separate Globals fields.
				Globals.Language=commandLanguage;
				Globals.Firmware = firmware;
				Globals.Model = model;
				Globals.DeviceId = deviceid;
				// Tag "1" is what PrinterDetectionMethod checks to move on to its finished page.
				this.Tag="1";
				this.CloseForm();			
		
			}
		}

		private void RunConnectCompleted(IAsyncResult ar)
		{
		}
		/// <summary>
		/// Runs on the worker thread. On a failed read it closes the connection, shows the error
		/// through the marshalled ShowMessage, and sets _cancel so RunConnectPrinter stores
		/// nothing.
		/// </summary>
		private void RunConnect(ref string deviceid ,ref string commandLanguage,ref string firmware,ref string model,
			ref string printername,string ipAddress,int port)
		{
			_networkAutoConnect.GetPrinterInfo( ipAddress, port, out deviceid, out commandLanguage, out firmware, out model, out printername);
			if( !_networkAutoConnect.SystemInforSuccess ) { //Connection error
				_networkAutoConnect.Close();
				ShowMessage(Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Message_ConnectPrinterError"), Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error"), Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK"));
				_cancel = true;
				SetCursorDefault();
			} 
			// In the secure sequence, the connection is closed once the information has been read.
			if( SecureCommunicationInfo.Instance.IsSecurePort) {
				_networkAutoConnect.Close();
			}
			
		}

		private void RunSecureConnectCompleted(IAsyncResult ar)
		{
		}
		/// <summary>
		/// Only opens the connection on the worker thread; ConnectSecurePrinter waits for it to
		/// return.
		/// </summary>
		private void RunSecureConnect(string ipAddress, int port)
		{
			_networkAutoConnect.Open(ipAddress, port);
		}


		/// <summary>
		/// Tag "0" and DialogResult Cancel end ShowDialog, and _cancel makes a running poll loop
		/// abort the connection.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Tag = "0";
			this.DialogResult=DialogResult.Cancel;
			_cancel=true;
		}

		/// <summary>
		/// Widens the form and shifts both buttons by the part of the address control's excess over
		/// its minimum width not applied yet. For example, a first width of 128 against a minimum of
		/// 108 gives 20, which moves OK from 128 to 148 and Cancel from 218 to 238.
		/// </summary>
		private void ipAddressControl1_SizeChanged(object sender, EventArgs e)
		{
			int GroWth_Control_Width;
			Size Text_Box_Size=ipAddressControl1.Size;

			GroWth_Control_Width=Text_Box_Size.Width - ipAddressControl1.MinimumSize.Width - _appliedGrowth;
			// Accumulating the applied total keeps repeated events from growing the form twice.
			// After the 20 from the example, a width of 138 gives 138 - 108 - 20 = 10.
			_appliedGrowth+=GroWth_Control_Width;
			this.Size=new Size(this.Size.Width+GroWth_Control_Width,this.Size.Height);
			this.okButton.Location=new Point(this.okButton.Location.X+GroWth_Control_Width,this.okButton.Location.Y);
			this.cancelButton.Location=new Point(this.cancelButton.Location.X+GroWth_Control_Width,this.cancelButton.Location.Y);
			
		}

	}
}
