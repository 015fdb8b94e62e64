namespace Quabedor.MainGUI {
   using Quabedor.Communication.Discovery;
   using Quabedor.DeviceSystem;
   using Quabedor.HCD.Core;
   using Quabedor.Shared;
   using Quabedor.Shared.AppCfg;
   using AppCfg = Quabedor.Shared.AppCfg;
   using Quabedor.Shared.Help;
   using Quabedor.Shared.Progress;
   using Infragistics.Shared;
   using Infragistics.Win;
   using Infragistics.Win.UltraWinStatusBar;
   using Infragistics.Win.UltraWinToolbars;
   using System;
   using System.Drawing.Imaging;
   using System.Text;
   using System.Threading;
   using System.Windows.Forms;


   /// <summary>
   /// Main form that contains tree and list view.
   /// </summary>
   public partial class MainForm : System.Windows.Forms.Form {
      #region Event Handlers
      /// <summary>
      /// Filling tree and listview
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void DeviceSystem_OnDeviceSystemLoaded(object sender, DeviceSystemLoadedEventArgs e) {
         DeviceRootNode rootNode = null;

         // If AllNodes holds no DeviceRootNode, rootNode stays null and null is passed to
         // SetCurrentSelection; if it holds several, the last one is selected.
         foreach(DeviceNodeBase InAll in e.AllNodes) {
            if(InAll is DeviceRootNode)
               rootNode = (DeviceRootNode)InAll;

            // Nodes are added in the order AllNodes yields them, so a parent must come before its
            // children if the tree needs the parent present.
            quabedorTree1.AddNoSelect(InAll); // add node without setting focus
         }
         
         // Select root node
         quabedorTree1.SetCurrentSelection(rootNode);
      }

      /// <summary>
      /// Adding node to tree.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void DeviceSystem_OnBeforeNodeAdded(object sender, BeforeNodeAddedEventArgs e) {
         // Set the parent node depending on what the current selection is.
         if(_currentSelection is DeviceGroupNode || _currentSelection is DeviceRootNode) {
            // This relies on DeviceRootNode being castable to DeviceGroupNode; otherwise this cast
            // throws for a selected root.
            e.ParentNode = (DeviceGroupNode)_currentSelection;
         } else if(_currentSelection is DeviceNode) {
            DeviceNode dNode = (DeviceNode)_currentSelection;
            // A selected device gets the new node as a sibling under the same parent. With any
            // other selection, e.ParentNode is left as the sender set it.
            e.ParentNode = dNode.ParentNode;
         }
      }
      

      /// <summary>
      /// OnDeviceRefresh event handler. It is called in two cases: on tree or listview update.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void DeviceSystem_OnDeviceRefresh(object sender, EventArgs e) {
         // Events can arrive on a worker thread, so Refresh is marshalled to the UI thread when
         // needed.
         RefreshMethod _d = new RefreshMethod(Refresh);

         // Every exception is swallowed here, including ones thrown by Refresh itself, not only
         // those from a closed form.
         try {
            if(InvokeRequired) {
               Invoke(_d, new object[] { sender, e });
            } else {
               Refresh(sender, e);
            }
         } catch(Exception) {
            // Ignore exception. Form might not be active when trying to call refresh.
         }
      }

      /// <summary>
      /// OnCurrentDeviceChanged event handler.
      /// Called when node is selected in tree.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void quabedorTree1_OnCurrentDeviceChanged(object sender, CurrentDeviceChangedEventArgs e) {
         SelectDevice(e.CurrentDevice);
      }

      /// <summary>
      /// Removing node and descendants from listview and adding node back to listview.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void DeviceSystem_OnNodeMoved(object sender, NodeMovedEventArgs e) {
         // Invoke blocks the raising thread until the move finishes, and exceptions from MoveNode
         // reach that thread through Invoke.
         Invoke(new NodeMoveMethod(MoveNode), new object[] { this, e });
      }

      /// <summary>
      /// Moves node from one part of tree to another. And updates listview.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void MoveNode(object sender, NodeMovedEventArgs e) {
         try {
            // Layout is suspended so the tree and list view are not laid out between the separate
            // move steps.
            SuspendLayout();

            // The tree is moved before the list view is changed.
            quabedorTree1.MoveNode(e.Node);

            // Remove node and descendants from listview
            quabedorListview1.Remove(e.Node);

            quabedorListview1.UpdateView();
         } catch { 
            throw; 
         } finally {
            // In finally, so layout is resumed even when a step throws.
            ResumeLayout(true);
         }
      }
      
      /// <summary>
      /// Displays progress dialog.
      /// </summary>
      private void ShowProgressForm() {
         // If the work has already finished, no dialog is shown.
         if(Quabedor.Application.Instance.ProgressManager.IsRunning) {
            ProgressForm progressForm_f = new ProgressForm(Quabedor.Application.Instance.ProgressManager);
            // ShowDialog blocks until the dialog closes, so it is disposed only afterwards.
            progressForm_f.ShowDialog(this);
            progressForm_f.Dispose();
            progressForm_f = null;
         }
      }
      
      /// <summary>
      /// Displays progress dialog after some time.
      /// </summary>
      private void ShowProgressFormDelayed() {
         // With a 500 ms delay, work that finishes within half a second never shows a dialog,
         // because ShowProgressForm checks IsRunning first.
         timer1.Interval = 500;
         timer1.Tick-=new EventHandler(timer1_Tick);
         timer1.Tick+=new EventHandler(timer1_Tick);
         timer1.Start();
      }

      /// <summary>
      /// Timer handler for displaying progress dialog.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void timer1_Tick(object sender, EventArgs e) {
         // The timer is stopped before the modal dialog opens. The dialog runs its own message
         // loop, and further ticks would otherwise open more dialogs.
         timer1.Enabled = false;
         ShowProgressForm();
      }

      /// <summary>
      /// Called when progress dialog manager is getting ready to show a progress dialog.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void ProgressManager_InitPresentation(object sender, PresentationEventArgs e) {
         // Private progress is presented elsewhere, so no dialog is scheduled for it.
         if (!e.ProgressManager.PrivateProgress) {
            // The timer is started on the UI thread, since this event can be raised from another
            // thread.
            Invoke(new InvokeDelegate(ShowProgressFormDelayed));
         }
      }

      /// <summary>
      /// Called when a button wants to display a message to the user.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      /// <remarks>
      /// This code determines if it needs to go on the main window or
      /// switch to a child window and has the dialog created on the appropriate window.
      /// </remarks>
      private void Application_Message(object sender, MessageEventArgs e) {
         ShowMessageBoxHandler _m = new ShowMessageBoxHandler(CustomMessageBox1.ShowBox);
         try {
            // Convert to customized text
            string s_Text = e.Text;
            // Most texts must match exactly, while some are matched by substring. The first match
            // wins, and unmatched text is shown unchanged.
            if (s_Text == "Port failed to open") {
               s_Text = strError1;
            } else if (s_Text == "Cannot connect to printer") {
               s_Text = strError2;
            } else if (s_Text == "Unable to get current settings from printer") {
               s_Text = strError3;
            } else if (s_Text == "Connection was lost.") {
               s_Text = strError4;
            } else if (s_Text.Contains("Use Add Printer Wizard to reconnect the printer")) {
               s_Text = strError5;
            } else if (s_Text == "Device is not responding.") {
               s_Text = strError6;
            } else if (s_Text == "Device serial number mismatch.") {
               s_Text = strError7;
            } else if (s_Text == "Could not set requested configuration.") {
               s_Text = strError8;
            } else if (s_Text.Contains("You changed System Mode to USB Composite Device")) {
               s_Text = strError9;
            } else if (s_Text.Contains("Printer is out of memory")) {
               s_Text = strError10;
            }

            string s_Caption = e.Caption;
            // Both capitalisations map to the same caption. Any other caption passes through
            // unchanged.
            if ((s_Caption == "Message") || (s_Caption == "message")) {
               s_Caption = strCaption1;
            } else if (s_Caption == "Error") {
               s_Caption = strCaption2;
            } else if (s_Caption == "Warning") {
               s_Caption = strCaption3;
            }

            // The box always uses the error icon and a single button, whatever the message kind.
            string Result = (string)this.Invoke(_m, this, s_Text, s_Caption, "error", strButton);

            // The result is always reported as OK. If anything above throws, the exception is
            // swallowed and e.Result is left unset.
            e.Result = (MessageEventArgs.Results)Enum.Parse(typeof(MessageEventArgs.Results), "OK");
         } catch (Exception) {
         }
      }

      /// <summary>
      /// Displays a Windows Form
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      /// <remarks>
      /// This code determines if it needs to go on the main window or
      /// switch to a child window and has the dialog created on the appropriate window.
      /// </remarks>
      private void Application_ShowForm(object sender, ShowFormEventArgs e) {
         // If there is a current form, save it so that dialog is
         // displayed in same window as the current form.
         // If there is no current form, dialog is displayed in main form.
         Form saveCurrentForm = null;
         
         try {
            // The window showing now becomes the owner, so nested dialogs stack on the innermost
            // form. The main form is the owner when none is showing.
            if (_currentForm != null) {
               saveCurrentForm = _currentForm;
            } else {
               saveCurrentForm = this;
            }
            // The new dialog is recorded as current before it opens, so dialogs it raises are
            // owned by it.
            _currentForm = e.Form;
               ShowDialogHandler _d=new ShowDialogHandler(e.Form.ShowDialog);
            // ShowDialog runs on the UI thread with the saved form as owner.
            this.Invoke(_d, saveCurrentForm);
         }
         finally {
            // Reset original form
            _currentForm = saveCurrentForm;
         }
      }

      /// <summary>
      /// Gets called when F1 is pressed.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="hlpevent"></param>
      private void MainForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) {
         try {
            // Handled is set only if ShowHelp returns without throwing.
            HelpManager.ShowHelp();
            // Setting Handled to true tells API that we handled the help event,
            // so it doesn't have to handle it
            hlpevent.Handled = true;
         } catch (Exception ex) {
            // The exception text follows the translated prefix on a new line.
            CustomMessageBox1.ShowBox(this, String.Format(AppCfg.Globals.GetString("MainForm_HelpRequested_UnableTpLoadHelp") + "\n{0}", ex.Message), AppCfg.Globals.GetString("General_String_Error"), "error", AppCfg.Globals.GetString("Dialog_Button_OK"));
         }
      }

      /// <summary>
      /// BeforeToolDropdown method
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void ultraToolbarsManager1_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e) {
         ButtonTool importTool;
         PopupMenuTool popDevice;
         DeviceNode node;

         // Only popEdit and popDevice are rebuilt before dropping down; other menus are left as
         // they are.
         switch (e.Tool.Key) {
            case "popEdit":
               // Cut menu item
               if (this.ActiveControl == quabedorTree1) { // Either tree control
                  // Cut and Paste follow whichever of the tree or list view is active. If neither
                  // is active, their enabled state is left unchanged.
                  ultraToolbarsManager1.Tools["btnCut"].SharedProps.Enabled = quabedorTree1.CanMove();
                  ultraToolbarsManager1.Tools["btnPaste"].SharedProps.Enabled = quabedorTree1.CanPaste();
               } else if (this.ActiveControl == quabedorListview1) { // or list view control is active - adjust values
                  ultraToolbarsManager1.Tools["btnCut"].SharedProps.Enabled = quabedorListview1.CanMove();
                  ultraToolbarsManager1.Tools["btnPaste"].SharedProps.Enabled = quabedorListview1.CanPaste();
               }
               break;
            case "popDevice":
               importTool = null;
               popDevice = (PopupMenuTool)ultraToolbarsManager1.Tools["popDevice"];
               // Every item built below carries this node in its Tag for the click handler.
               node = quabedorTree1.CurrentDevice as DeviceNode;

               // Export and import are offered only where the device can exchange its data.
               if (node.Device.CanExport()) {
                  // Export menu item
                  if (ultraToolbarsManager1.Tools.Exists("exportTool")) {
                     // A tool key can exist only once in the manager, so the old shared tool is
                     // removed and disposed before a fresh one is registered.
                     ToolBase u = ultraToolbarsManager1.Tools["exportTool"];
                     ultraToolbarsManager1.Tools.Remove(u);
                     (u as DisposableObject).Dispose();
                  }
                  importTool = new ButtonTool("exportTool");
                  // The shared tool must be registered with the manager before AddTool can place an
                  // instance of it in the popup.
                  ultraToolbarsManager1.Tools.Add(importTool);
                  importTool.ToolClick += new ToolClickEventHandler(bt_ToolClick);
                  // AddTool returns the popup's own instance, and the caption and Tag are set on that
                  // instance's InstanceProps.
                  importTool = (ButtonTool)popDevice.Tools.AddTool("exportTool");
                  importTool.InstanceProps.Caption = AppCfg.Globals.GetString("MainPage_Menu_Export");
                  importTool.InstanceProps.Tag = node;

                  // Import menu item
                  if (ultraToolbarsManager1.Tools.Exists("importTool")) {
                     // Dispose the old instance so the menu updates
                     ToolBase u = ultraToolbarsManager1.Tools["importTool"];
                     ultraToolbarsManager1.Tools.Remove(u);
                     (u as DisposableObject).Dispose();
                  }
                  importTool = new ButtonTool("importTool");
                  ultraToolbarsManager1.Tools.Add(importTool);
                  importTool.ToolClick += new ToolClickEventHandler(bt_ToolClick);
                  importTool = (ButtonTool)popDevice.Tools.AddTool("importTool");
                  importTool.InstanceProps.Caption = AppCfg.Globals.GetString("MainPage_Menu_Import");
                  importTool.InstanceProps.Tag = node;
               }

               // Printer specific tools (HCD printers: the configuration is made of their settings)
               if (node.Device.Model != PrinterModel_PR2 && node.Device.Model != PrinterModel_PR3 && node.Device.InnerDevice is Quabedor.HCD.Core.Device.HcdDevice) {
                  // MPC Popup
                  PopupMenuTool mpcTool = null;

                  if (ultraToolbarsManager1.Tools.Exists("MultiPrinterConfig")) {
                     ToolBase u = ultraToolbarsManager1.Tools["MultiPrinterConfig"];
                     ultraToolbarsManager1.Tools.Remove(u);
                     (u as DisposableObject).Dispose();
                  }

                  // This popup is only a container, so no ToolClick handler is attached to it.
                  mpcTool = new PopupMenuTool("MultiPrinterConfig");
                  ultraToolbarsManager1.Tools.Add(mpcTool);
                  mpcTool = (PopupMenuTool)popDevice.Tools.AddTool("MultiPrinterConfig");
                  mpcTool.InstanceProps.Caption = AppCfg.Globals.GetString("MainPage_Menu_MultiPrinterConfig");
                  mpcTool.InstanceProps.Tag = node;

                  // MPC Setup
                  ButtonTool mpcSetupTool = null;

                  if (ultraToolbarsManager1.Tools.Exists("mpcSetupTool")) {
                     ToolBase u = ultraToolbarsManager1.Tools["mpcSetupTool"];
                     ultraToolbarsManager1.Tools.Remove(u);
                     (u as DisposableObject).Dispose();
                  }

                  mpcSetupTool = new ButtonTool("mpcSetupTool");
                  ultraToolbarsManager1.Tools.Add(mpcSetupTool);
                  mpcSetupTool.ToolClick += new ToolClickEventHandler(bt_ToolClick);
                  // The setup, edit and export entries go into the multi-printer popup, not into
                  // popDevice.
                  mpcSetupTool = (ButtonTool)mpcTool.Tools.AddTool("mpcSetupTool");
                  mpcSetupTool.InstanceProps.Caption = AppCfg.Globals.GetString("General_String_Setup");
                  mpcSetupTool.InstanceProps.Tag = node;

                  // MPC Edit
                  ButtonTool mpcEditTool = null;

                  if (ultraToolbarsManager1.Tools.Exists("mpcEditTool")) {
                     ToolBase u = ultraToolbarsManager1.Tools["mpcEditTool"];
                     ultraToolbarsManager1.Tools.Remove(u);
                     (u as DisposableObject).Dispose();
                  }

                  mpcEditTool = new ButtonTool("mpcEditTool");
                  ultraToolbarsManager1.Tools.Add(mpcEditTool);
                  mpcEditTool.ToolClick += new ToolClickEventHandler(bt_ToolClick);
                  mpcEditTool = (ButtonTool)mpcTool.Tools.AddTool("mpcEditTool");
                  mpcEditTool.InstanceProps.Caption = AppCfg.Globals.GetString("MainPage_Menu_Edit");
                  mpcEditTool.InstanceProps.Tag = node;

                  // MPC Export
                  ButtonTool mpcExportTool = null;

                  if (ultraToolbarsManager1.Tools.Exists("mpcExportTool")) {
                     ToolBase u = ultraToolbarsManager1.Tools["mpcExportTool"];
                     ultraToolbarsManager1.Tools.Remove(u);
                     (u as DisposableObject).Dispose();
                  }

                  mpcExportTool = new ButtonTool("mpcExportTool");
                  ultraToolbarsManager1.Tools.Add(mpcExportTool);
                  mpcExportTool.ToolClick += new ToolClickEventHandler(bt_ToolClick);
                  mpcExportTool = (ButtonTool)mpcTool.Tools.AddTool("mpcExportTool");
                  mpcExportTool.InstanceProps.Caption = AppCfg.Globals.GetString("MainPage_Menu_Export");
                  mpcExportTool.InstanceProps.Tag = node;
               }
               break;
         }
      }

      /// <summary>
      /// Called when device system is removing the device
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      void Device_OnRemoveDevice(object sender, EventArgs e) {
         Device_OnRemoveDeviceDelegate _d;

         // The handler calls itself again on the UI thread and returns, so the code below always
         // runs on the UI thread.
         if (InvokeRequired) {
            _d = new Device_OnRemoveDeviceDelegate(Device_OnRemoveDevice);
            Invoke(_d, sender, e);
            return;
         }

         DeviceNode node = quabedorTree1.CurrentDevice as DeviceNode;
         if (node != null) {
            // Only the first DeviceRemovalTool found is invoked, and nothing happens if no device
            // node is selected.
            foreach(Quabedor.Tool tool in node.Tools) {
               if(tool is DeviceRemovalTool){
                  ((DeviceRemovalTool)tool).Invoke();
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Called when device system wants to set the current cursor to wait cursor 
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Device_OnSetCursorWait(object sender, EventArgs e) {
         Device_OnSetCursorWaitDelegate _dws;

         if (InvokeRequired) {
            _dws = new Device_OnSetCursorWaitDelegate(Device_OnSetCursorWait);
            Invoke(_dws, sender, e);
            return;
         }

         // The cursor is set on the fill panel, not on the whole form.
         MainForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      }

      /// <summary>
      /// Called when device system wants to set the current cursor to default.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Device_OnSetCursorDefault(object sender, EventArgs e) {
         Device_OnSetCursorDefaultDelegate _dsd;

         if (InvokeRequired) {
            _dsd = new Device_OnSetCursorDefaultDelegate(Device_OnSetCursorDefault);
            Invoke(_dsd, sender, e);
            return;
         }

         MainForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
      }

      /// <summary>
      /// Called when device system wants to show warning message.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private string Device_OnShowWarningMessage(object sender, EventArgs e) {
         string result = "";
         Device_OnShowWarningMessageDelegate _dswmd;

         if (InvokeRequired) {
            _dswmd = new Device_OnShowWarningMessageDelegate(Device_OnShowWarningMessage);
            // The string returned by ShowBox is passed back through Invoke to the calling thread.
            result = (string)Invoke(_dswmd, sender, e);
            return result;
         }

         result = CustomMessageBox2.ShowBox(this, AppCfg.Globals.GetString("MainPage_MsgBody_PendingChanges"), AppCfg.Globals.GetString("MainPage_MsgTitle_PendingChanges"), "warning", AppCfg.Globals.GetString("Dialog_Button_OK"), AppCfg.Globals.GetString("Dialog_Button_Cancel"));
         return result;
      }

      /// <summary>
      /// Both sender and e are ignored; the message and caption are fixed translated strings.
      /// </summary>
      private void Device_OnShowWarningMessage1(object sender, EventArgs e) {
         Device_OnShowWarningMessageDelegate1 _dsw1;

         if (InvokeRequired) {
            _dsw1 = new Device_OnShowWarningMessageDelegate1(Device_OnShowWarningMessage1);
            Invoke(_dsw1, sender, e);
            return;
         }

         CustomMessageBox1.ShowBox(this, AppCfg.Globals.GetString("ChangeCommandLanguage_MsgBody_AutoConfig"), AppCfg.Globals.GetString("ChangeCommandLanguage_MsgTitle_AutoConfig"), "info", AppCfg.Globals.GetString("Dialog_Button_OK"));
      }

      private void Device_OnShowWarningMessage2(object sender, EventArgs e) {
         Device_OnShowWarningMessageDelegate2 _dsw1;

         if (InvokeRequired) {
            _dsw1 = new Device_OnShowWarningMessageDelegate2(Device_OnShowWarningMessage2);
            Invoke(_dsw1, sender, e);
            return;
         }

         // The three strings are joined with no separator, so any spacing between them must come
         // from the strings themselves.
         CustomMessageBox1.ShowBox(this, AppCfg.Globals.GetString("HCDUpdate_MsgBody_ChangeCommandLanguagePart2") + AppCfg.Globals.GetString("HCDUpdate_MsgBody_ChangeCommandLanguagePart3") + AppCfg.Globals.GetString("HCDDevice_Update_UseAPWizardToReconnect"), AppCfg.Globals.GetString("Wizard_Label_CommLanguage"), "info", AppCfg.Globals.GetString("Dialog_Button_OK"));
      }
      #endregion Event Handlers
   }
}
