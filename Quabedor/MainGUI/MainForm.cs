/*
 * Holds the main window's state: two printer model codes, two XML file names, network, serial and
 * USB connection details, untyped lookup tables, and the Windows Forms and Infragistics controls
 * it lays out.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;


using Quabedor.Shared;

using Quabedor.Communication.Discovery;

using Quabedor.HCD.Core;


namespace Quabedor.MainGUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
	   public const string PrinterModel_PR2 = "PR2";
	   public const string PrinterModel_PR3 = "PR3";

	   /// <summary>
	   /// These are bare file names with no directory, so file APIs resolve them against the
	   /// process's current working directory.
	   /// </summary>
	   private const string generalSettingFile = "settings.xml";
	   private const string configSetupFile = "MultiConfigSetup.xml";
		private bool _skipUpdatingConnectionTypeView;


		object  _currentSelection = null;






	 /// <summary>
	 /// Each connection detail object starts as null until one is assigned.
	 /// </summary>
	 private NetworkInfo _networkInfo = null;

	 private SerialInfo _serialInfo = null;

	 private USBInfo _usbInfo = null;
	 


	 /// <summary>
	 /// Hashtable and ArrayList are non-generic, so entries come back as object and must be cast
	 /// when read.
	 /// </summary>
	 private Hashtable htUser;
	 private Hashtable htDevice;
	 private ArrayList schemaOrder;



		private System.Windows.Forms.Panel MainForm_Fill_Panel;
	 private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Unlike the other controls, this panel is public, so code outside the form can reach it.
		/// </summary>
		public System.Windows.Forms.Panel panel2;
	 private System.Windows.Forms.TreeView settingsTreeWithCheck;
	 private System.Windows.Forms.ImageList smallImages;
	 private System.Windows.Forms.ImageList largeImages;
	 

	 //editting settings
	 private bool specificSettingChanged;
	 private bool loadNodeFromSetupFile;

	 private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
	 private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right;
	 private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
	 private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;
	 private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
	 private Quabedor.CustomTreeView.CustomTreeView settingsTree;
	 /// <summary>
	 /// A Windows Forms timer raises Tick on the UI thread, so its handler can update controls
	 /// directly.
	 /// </summary>
	 private System.Windows.Forms.Timer timer1;
  // Instance variables

	private System.Windows.Forms.Button button1;
	private System.Windows.Forms.TextBox textBox1;
	private System.Windows.Forms.RichTextBox richTextBox1;
	}
}
