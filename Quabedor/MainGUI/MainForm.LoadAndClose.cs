/*
 * Sets up the main window when it loads, and guards its closing. On load it adds a toolbar button
 * for each tool in Application.Instance.Tools, stores the tool object in the button's Tag and
 * routes clicks to bt_ToolClick, and also puts the add-printer wizard tool at the top of the File
 * menu. It then fills menu and button captions from the localized string table through
 * AppCfg.Globals.GetString and disables the menu entry for the language already in use. It also
 * caches localized error, caption and button texts in form fields for later dialogs. On closing,
 * if the edit settings table sits in panel2, checkEditTable decides whether the form may close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using Microsoft.Win32;
using Quabedor;
using Quabedor.Shared;
using Quabedor.HCD.Core;
using Quabedor.Communication.Discovery;

namespace Quabedor.MainGUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Load handler; builds the tool buttons first, then localizes the fixed menus, buttons and
		/// message texts.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// GeneralTools is the toolbar that receives one button per registered tool.
			Infragistics.Win.UltraWinToolbars.UltraToolbar bt = this.ultraToolbarsManager1.Toolbars["GeneralTools"];
			foreach (Quabedor.Tool b in Application.Instance.Tools)
			{
				// Infragistics keeps one shared tool per key in the manager and places instances
				// of it on toolbars and menus, so the tool is registered under b.Id first; the
				// AddTool and InsertTool calls below look it up by that key.
				Infragistics.Win.UltraWinToolbars.ButtonTool rootB = new Infragistics.Win.UltraWinToolbars.ButtonTool(b.Id);
				this.ultraToolbarsManager1.Tools.Add(rootB);

				// rootB now points at the instance on GeneralTools, so the image, caption, Tag and
				// handler set through InstanceProps below apply to this placement only, not to
				// other placements of the same key.
				rootB = (Infragistics.Win.UltraWinToolbars.ButtonTool)bt.Tools.AddTool(b.Id);

				// Icon.ToBitmap returns a new Bitmap on each call, so the small and large
				// appearances get separate images; pure black (0,0,0) pixels are made transparent
				// in each.
				Bitmap bp = b.Icons[IconSize.Small16].ToBitmap();
				bp.MakeTransparent(Color.FromArgb(0,0,0));
				rootB.InstanceProps.AppearancesSmall.Appearance.Image = bp;

				// The large appearance also uses the Small16 icon, so both sizes show the same
				// 16-pixel image.
				bp = b.Icons[IconSize.Small16].ToBitmap();
				bp.MakeTransparent(Color.FromArgb(0,0,0));
				rootB.InstanceProps.AppearancesLarge.Appearance.Image = bp;

				rootB.InstanceProps.Caption = b.Text;
				// The Tool object rides in Tag so the click handler can get back to it from the
				// clicked button.
				rootB.InstanceProps.Tag = b;
				rootB.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(bt_ToolClick);
				Infragistics.Win.UltraWinToolbars.UltraToolbar subB = this.ultraToolbarsManager1.Toolbars["mainMenu"];
				// Only the add-printer wizard tool gets a second placement, in the File popup of
				// the main menu.
				if (b is Quabedor.AddPrinterWizardTool)
				{
					Infragistics.Win.UltraWinToolbars.PopupMenuTool popFile = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)subB.Tools["popFile"];
					// Index 0 puts the entry first in the File menu; it reuses the shared tool
					// already registered under b.Id, so only its instance properties are set here.
					rootB = (Infragistics.Win.UltraWinToolbars.ButtonTool)popFile.Tools.InsertTool(0, b.Id);
					rootB.InstanceProps.Caption = b.Text;
					bp = b.Icons[IconSize.Small16].ToBitmap();
					bp.MakeTransparent(Color.FromArgb(0,0,0));
					rootB.InstanceProps.AppearancesSmall.Appearance.Image = bp;
					rootB.InstanceProps.Tag = b;
				}
			}
			// The top-level menu captions are set on the instances in the mainMenu toolbar through
			// InstanceProps, unlike the buttons further down.
			Infragistics.Win.UltraWinToolbars.UltraToolbar mT = this.ultraToolbarsManager1.Toolbars["mainMenu"];

			Infragistics.Win.UltraWinToolbars.PopupMenuTool pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)mT.Tools["popFile"];
			pop.InstanceProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_File"); 

			pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)mT.Tools["popEdit"];
			pop.InstanceProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Edit");

			pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)mT.Tools["popDevice"];
			pop.InstanceProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Printer");

			pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)mT.Tools["popHelp"];
			pop.InstanceProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Help");

			pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)mT.Tools["popOption"];
			pop.InstanceProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Option");

			// popLanguages is fetched from the manager's shared Tools collection rather than from
			// a toolbar, so its caption goes through SharedProps.
			pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)this.ultraToolbarsManager1.Tools["popLanguages"];
			pop.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Languages");

			pop = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)this.ultraToolbarsManager1.Tools["popLanguages"];
			pop.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Languages");

			// Button captions are set through SharedProps, so every placement of each key shows
			// the same localized text.
			Infragistics.Win.UltraWinToolbars.ButtonTool btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnExit"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Exit");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnCut"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Cut");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnPaste"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Paste");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnAbout"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_About");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnContentsandIndex"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_OnLineHelp");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnEnglish"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_English");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnSimlifiedChinese"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_SimplifiedChinese");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnGerman"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_German");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnTraditionalChinese"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_TraditionalChinese");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnSpanish"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Spanish");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnFrench"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_French");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnKorean"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Korean");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnItalian"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Italian");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnPortuguese"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Portuguese");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnRussian"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Russian");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnJapanese"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Japanese");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnThai"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Thai");

			btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["Preferences"];
			btn.SharedProps.Caption = Quabedor.Shared.AppCfg.Globals.GetString("MainPage_Menu_Preferences");

			// The button for the language now in effect is disabled so it cannot be chosen again;
			// a language with no case here leaves all language buttons enabled. The keys looked up
			// here have to match the ones given captions above.
			switch (Application.Instance.Settings.Language)
			{
				case Settings.Languages.English:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnEnglish"];
					btn.SharedProps.Enabled = false;
					break;

				case Settings.Languages.SimlifiedChinese:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnSimlifiedChinese"];
					btn.SharedProps.Enabled = false;
					break;

				case Settings.Languages.German:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnGerman"];
					btn.SharedProps.Enabled = false;
					break;

				case Settings.Languages.TraditionalChinese:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnTraditionalChinese"];
					btn.SharedProps.Enabled = false;
					break;

				case Settings.Languages.Spanish:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnSpanish"];
					btn.SharedProps.Enabled = false;
					break;

				case Settings.Languages.French:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnFrench"];
					btn.SharedProps.Enabled = false;
					break;

				case Settings.Languages.Korean:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnKorean"];
					btn.SharedProps.Enabled = false;
					break;

				case Settings.Languages.Italian:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnItalian"];
					btn.SharedProps.Enabled = false;
					break;

				case Settings.Languages.Portuguese:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnPortuguese"];
					btn.SharedProps.Enabled = false;
					break;

				case Settings.Languages.Russian:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnRussian"];
					btn.SharedProps.Enabled = false;
					break;

				case Settings.Languages.Japanese:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnJapanese"];
					btn.SharedProps.Enabled = false;
					break;

				case Settings.Languages.Thai:
					btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)this.ultraToolbarsManager1.Tools["btnThai"];
					btn.SharedProps.Enabled = false;
					break;
			}

			// These fields are read once at load, so the messages shown later are in the language
			// that was active when the form loaded.
			strError1	= Quabedor.Shared.AppCfg.Globals.GetString("Port_Failed_To_Open_Exception");
			strError2	= Quabedor.Shared.AppCfg.Globals.GetString("CommandException_ConnectionException");
			strError3	= Quabedor.Shared.AppCfg.Globals.GetString("Printer_ReadSchema_Exception_CannotGetCurrentSettings");
			strError4	= Quabedor.Shared.AppCfg.Globals.GetString("ConnectionLostException_ConnectionLost");
			// Three strings joined with "\r" give a three-line message: the connection was lost,
			// check that the printer is connected, and reconnect with the wizard.
			strError5	= Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_ConnectionWasLost") + "\r" + 
						  		Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_MakeSurePrinterIsConnected") + "\r" + 
						  		Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_UseAPWizardToReconnect");
			strError6	= Quabedor.Shared.AppCfg.Globals.GetString("CommandExceptions_DeviceIsNotResponding");
			strError7	= Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_DeviceSerialNumberMismatchException_Part1");
			strError8	= Quabedor.Shared.AppCfg.Globals.GetString("ApplyConfig_MsgBody_SetConfigFailed");
			strError9	= Quabedor.Shared.AppCfg.Globals.GetString("Apply_MsgBody_ChangePrinterMode");
			strError10	= Quabedor.Shared.AppCfg.Globals.GetString("General_MsgBody_NotEnoughMemory");
			strCaption1	= Quabedor.Shared.AppCfg.Globals.GetString("HCDDevice_Update_Message");
			strCaption2	= Quabedor.Shared.AppCfg.Globals.GetString("General_String_Error");
			strCaption3	= Quabedor.Shared.AppCfg.Globals.GetString("General_String_Warning");
			strButton 	= Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_OK");

			// The same Save and Cancel texts serve several save/cancel button pairs; the export
			// group only has its save button set here.
			this.saveButton.Text		= Quabedor.Shared.AppCfg.Globals.GetString("DlgSave_Button_Save");
			this.cancelButton.Text		= Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Cancel");

			this.saveSetupButton.Text	= Quabedor.Shared.AppCfg.Globals.GetString("DlgSave_Button_Save");
			this.cancelSetupButton.Text	= Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Cancel");

			this.saveEditButton.Text	= Quabedor.Shared.AppCfg.Globals.GetString("DlgSave_Button_Save");
			this.cancelEditButton.Text	= Quabedor.Shared.AppCfg.Globals.GetString("Dialog_Button_Cancel");

			this.saveExportButton.Text	= Quabedor.Shared.AppCfg.Globals.GetString("DlgSave_Button_Save");
		}

		/// <summary>
		/// Closing handler; e.Cancel stays untouched, and the form closes, unless the edit table is
		/// showing and the check fails.
		/// </summary>
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Control.Contains is true when the table is a child of panel2 at any depth, that is
			// while the edit settings view is shown; otherwise no check is made.
			if (this.panel2.Contains(this.editSettingTable))
			{
				// When checkEditTable returns false, closing is cancelled and focus goes back
				// to the table.
				if (!checkEditTable())
				{
					e.Cancel = true;
					this.editSettingTable.Focus();
				}
			}
		}
	}
}
