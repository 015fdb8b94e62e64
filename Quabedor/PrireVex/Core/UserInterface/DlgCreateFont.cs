/*
 * Turns an installed TrueType font into a printer bitmap font resource. The user picks a family, a
 * style, a size in one of four units, a width percentage, a code page, a character range and a
 * one-letter printer font name with rotation, and watches a scaled preview. On Add the settings go
 * to FontConvert, and its result is stored as a Font resource on the device. The size text is
 * always held in the unit named by sLastUnitTxt, and the ConvertTo methods read that field as
 * their source unit, so FillSizeList must convert before it updates the field. Characters are
 * tracked in bSelected, one flag per byte code 32–255, which becomes parallel mapcode and Unicode
 * arrays just before the font is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using System.Runtime.InteropServices;

using Quabedor.Shared;
using Quabedor.PrireVex.Core.Configuration.Resource;
using Quabedor.PrireVex.Core.Device;

namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// Works on the device passed in, which the constructor casts to DALDEBEXDevice, and on the
	/// resource collection that receives each created font; OK runs the same add path as Add and
	/// then closes.
	/// </summary>
	public class DlgCreateFont : System.Windows.Forms.Form
	{
		/// <summary>
		/// Serves both as the face-name length of LOGFONT and as the offset from a bSelected index
		/// to its byte code, so index 0 is code 32 and the 32 * 7 = 224 flags cover codes 32
		/// through 255.
		/// </summary>
		public const int LF_FACESIZE			= 32;
		private const byte DEFAULT_CHARSET		= 1;

		/// <summary>
		/// These fields are static, so every instance of the dialog shares them; among them the
		/// constructor resets only sLastUnitTxt, drawFont, delim and bSelected.
		/// </summary>
		private static string sLastUnitTxt;
		/// <summary>
		/// Preview font, rebuilt on every paint; the paint handler disposes the previous one before
		/// replacing it.
		/// </summary>
		private static System.Drawing.Font drawFont;
		/// <summary>
		/// Style last computed by the paint handler, and also handed to the character selection
		/// dialog, so that dialog gets the style of the most recent preview.
		/// </summary>
		private static FontStyle fs;
		/// <summary>
		/// Text typed so far into the size and width boxes; the key handlers build the box text
		/// from these instead of letting the combo insert the key, and focus or a full selection
		/// empties them.
		/// </summary>
		private static string sSize, sWidth, strFonts;
		/// <summary>
		/// Parallel arrays filled by SetUnicodeAndMapcodeValues: entry k holds a selected byte code
		/// and the Unicode value that byte decodes to in the chosen code page.
		/// </summary>
		private static int[] nUnicodes, nMapcodes;
		/// <summary>
		/// Horizontal scale of the preview: 1 for the default width, otherwise the width percentage
		/// divided by 100, e.g. 150 gives 1.5.
		/// </summary>
		private static float fWidth;
		private static char[] delim;
		/// <summary>
		/// One flag per byte code, where index + LF_FACESIZE gives the code; filled by SelectRange
		/// or by the custom selection dialog, and cleared after each add attempt.
		/// </summary>
		private static bool[] bSelected;

		// Passed data
		DALDEBEXDevice _device;
		ResourceCol _resources;

		/// <summary>
		/// Printer resolution in dots per inch, 203 or 300, used by every conversion to or from
		/// Dots.
		/// </summary>
		private double _dpi;
		
		private System.Windows.Forms.Button btnAddFont;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.ComboBox cmbStyle;
		private System.Windows.Forms.Label lblStyle;
		private System.Windows.Forms.ComboBox cmbFont;
		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.GroupBox grpEffects;
		private System.Windows.Forms.CheckBox cbUnderline;
		private System.Windows.Forms.CheckBox cbStrike;
		private System.Windows.Forms.TextBox txtPreview;
		private System.Windows.Forms.Label lblPreview;
		private System.Windows.Forms.ComboBox cmbWidth;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.ComboBox cmbUnits;
		private System.Windows.Forms.Label lblUnits;
		private System.Windows.Forms.ComboBox cmbSize;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox grpBitmap;
		private System.Windows.Forms.RadioButton rb0;
		private System.Windows.Forms.RadioButton rb90;
		private System.Windows.Forms.ComboBox cmbGF2;
		private System.Windows.Forms.ComboBox cmbGF1;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.ComboBox cmbRange;
		private System.Windows.Forms.Label lblOutputRange;
		private System.Windows.Forms.ComboBox cmbCodePage;
		private System.Windows.Forms.Label lblCodePage;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.IContainer components;

		public DlgCreateFont(IDevice device, ResourceCol resources)
		{
			InitializeComponent();
			// The cast throws if a different IDevice implementation is passed in.
			_device = (DALDEBEXDevice)device;
			_resources = resources;

			// Set up character delimiter and dictionaries
			delim = new char[]{' '};
			bSelected = new bool[LF_FACESIZE * 7];
			Array.Clear(bSelected, 0, bSelected.Length);
			// Default font and units values
			drawFont = new System.Drawing.Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point);
			// An empty last unit makes each ConvertTo method return its fixed default (25.4 mm,
			// 1.00 inch, 72.00 points, or the dpi in dots), which seeds the size box the first
			// time a unit is applied.
			sLastUnitTxt = string.Empty;
			// Indexes are cleared first so that RefreshPic, which needs a font, a style and a unit
			// chosen, skips painting while the lists below are still being filled.
			cmbFont.SelectedIndex = -1;
			cmbStyle.SelectedIndex = -1;
			cmbSize.SelectedIndex = -1;
			cmbUnits.SelectedIndex = -1;
			cmbWidth.SelectedIndex = -1;
			rb0.Checked = true;
			// Get installed fonts
			FillFontList();
			// Fill units list
			FillUnitsList();
			// Fill styles list
			FillStylesList();
			// Fill code page list
			FillCodePageList();
			// Fill range list
			FillRangeList();
			// Fill size list
			FillSizeList();
			// Fill width list
			FillWidthList();
			// The fills above run in a needed order: FillStylesList reads the family that
			// FillFontList selected, and the size and width lists depend on the unit that
			// FillUnitsList chose.
			FillFontNames();
			// Remove the general tab
			tabControl.TabPages.RemoveAt(0);
			// Printer resolution
			if(_device.UserConfig.Options.Is200dpi)
				_dpi = 203;
			else
				_dpi = 300;
		}

		#region Initialization Functions

		// Fills the installed font list
		// Returns:		Nothing
		private void FillFontList()
		{			
			cmbFont.Items.Clear();
			// Sorting is switched on before the names are added, so the families appear
			// alphabetically.
			cmbFont.Sorted = true;
			// Insert installed fonts
			System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();
			foreach(FontFamily family in ifc.Families)
				cmbFont.Items.Add(family.Name);
			// When Arial is installed, this selects it, and the font change handler fills the
			// styles from it.
			cmbFont.Text = "Arial";
		}

		private void FillUnitsList()
		{
			cmbUnits.Items.Clear();
			// Item order fixes the indexes that the switch statements use: 1 mm, 2 Inches, 3
			// Points, 4 Dots; index 0, default, is redirected to Inches by the change handler.
			cmbUnits.Items.Add("default");
			cmbUnits.Items.Add("mm");
			cmbUnits.Items.Add("Inches");
			cmbUnits.Items.Add("Points");
			cmbUnits.Items.Add("Dots");
			cmbUnits.Text = "Inches";
		}

		// Changed the units, so we need to fill the size combo and modify the index settings
		// Arguments:	Event Args
		// Returns:		Nothing
		private void cmbUnits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Picking default re-selects Inches, which raises this handler again and does the
			// refill there.
			if(cmbUnits.SelectedIndex == 0)
				cmbUnits.SelectedIndex = 2;
			else
			{
				// The size list goes first because FillWidthList reads the converted size and
				// relies on sLastUnitTxt, which FillSizeList updates.
				FillSizeList();
				FillWidthList();
				RefreshPic();
			}
		}

		// Fill the size combo
		// Arguments:	None
		// Returns:		Nothing
		private void FillSizeList()
		{
			string sValue = cmbSize.Text;
			cmbSize.Items.Clear();

			// The size text is still in the previous unit (sLastUnitTxt); each case lists the
			// steps for the new unit and converts that text, e.g. 0.50 Inches to Points gives 0.5
			// * 96 * 72 / 96 = 36, shown as 36.0.
			switch(cmbUnits.SelectedIndex)
			{
				// mm
				case 1:
				{
					decimal i;
					// Decimal steps keep 0.5 to 28 exact, giving 56 entries that match the mm
					// limits in CheckRange.
					for(i = new decimal(0.5); i <= 28; i = i + new decimal(0.5))
						cmbSize.Items.Add(Convert.ToString(i, NumberFormatInfo.InvariantInfo));
					cmbSize.Text = ConvertToMM();
					break;
				}
				// inches
				case 2:
				{
					decimal i;
					// 0.05 to 1.10 in steps of 0.05; decimal arithmetic makes the last step land
					// exactly on 1.10, which the < 1.15 bound includes.
					for(i = new decimal(0.05); i < new decimal(1.15); i = i + new decimal(0.05))
						cmbSize.Items.Add(Convert.ToString(i, NumberFormatInfo.InvariantInfo));
					cmbSize.Text = ConvertToInches();
					break;
				}
				// points
				case 3:
				{
					int i;
					// 4 to 80 points in steps of 2.
					for(i = 4; i < 82; i += 2)
						cmbSize.Items.Add(i);
					cmbSize.Text = ConvertToPoints();
					break;
				}
				// dots
				case 4:
				{
					int i;
					// 10 to 224 dots in steps of 2.
					for(i = 10; i < 226; i += 2)
						cmbSize.Items.Add(i);
					cmbSize.Text = ConvertToDots();
					break;
				}
			}
			// Updated only after converting, because the ConvertTo calls read this field as the
			// unit the size text is in; afterwards the text and this field agree again.
			sLastUnitTxt = cmbUnits.Text;
		}

		private string ConvertToMM()
		{
			// Default used while no unit has been applied yet: one inch.
			double newSize = 25.4;
			string val = "25.4";
			if(sLastUnitTxt != string.Empty)
			{
				// from mm
				if(sLastUnitTxt == "mm")
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo);
				// from inches
				else if(sLastUnitTxt == "Inches")
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * 25.4;
				// from points
				else if(sLastUnitTxt == "Points")
				{
					// Points go through 96-per-inch pixels and back: 72 pt * 96 / 72 = 96 pixels,
					// then / (96 / 25.4) = 25.4 mm.
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * 96.0 / 72.0;
					newSize /= (96.0 / 25.4);
				}
				// from dots
				else if(sLastUnitTxt == "Dots")
				{
					// Dots go through the printer dpi: 203 dots at 203 dpi give 96 pixels, which
					// is 25.4 mm.
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * (96.0 / _dpi);
					newSize /= (96.0 / 25.4);
				}
				// E.g. 12 points gives 4.2333..., which FormatNumeric cuts to 4.23.
				val = FormatNumeric(Convert.ToString(newSize, NumberFormatInfo.InvariantInfo));
			}
			return(val);
		}

		private string ConvertToInches()
		{
			double newSize = 1;
			string val = "1.00";
			if(sLastUnitTxt != string.Empty)
			{
				// from inches
				if(sLastUnitTxt == "Inches")
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo);
				// from mm
				else if(sLastUnitTxt == "mm")
				{
					// Millimetres to inches through pixels: 25.4 mm * 96 / 25.4 = 96 pixels, / 96
					// = 1 inch.
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * (96.0 / 25.4);
					newSize /= 96.0;
				}
				// from points
				else if(sLastUnitTxt == "Points")
				{
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * 96.0 / 72.0;
					newSize /= 96.0;
				}
				// from dots
				else if(sLastUnitTxt == "Dots")
				{
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * (96.0 / _dpi);
					newSize /= 96.0;
				}
				// E.g. 20 mm becomes 0.7874..., which FormatNumeric cuts to 0.78.
				val = FormatNumeric(Convert.ToString(newSize, NumberFormatInfo.InvariantInfo));
			}
			return(val);
		}

		private string ConvertToPoints()
		{
			double newSize = 72;
			string val = "72.00";
			if(sLastUnitTxt != string.Empty)
			{
				// from points
				if(sLastUnitTxt == "Points")
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo);
				// from mm
				else if(sLastUnitTxt == "mm")
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * (96.0 / 25.4) * (72.0 / 96.0);
				// from inches
				else if(sLastUnitTxt == "Inches")
				{
					// One inch is 96 pixels, which is 72 points.
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * 96.0;
					newSize *= (72.0 / 96.0);
				}
				// from dots
				else if(sLastUnitTxt == "Dots")
				{
					// Dots to points: 300 dots at 300 dpi give 96 pixels, and / (96 / 72) = 72
					// points.
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * (96.0 / _dpi);
					newSize /= (96.0 / 72.0);
				}
				val = FormatNumeric(Convert.ToString(newSize, NumberFormatInfo.InvariantInfo));
			} // end of if
			return(val);
		}

		private string ConvertToDots()
		{
			// Default is 203, or 300 when Is300dpi is set; it is used while no unit has been
			// applied yet.
			double newSize = 203;
			string val = "203";
			if(_device.UserConfig.Options.Is300dpi)
			{
				newSize = 300;
				val = "300";
			}
			if(sLastUnitTxt != string.Empty)
			{
				// from dots
				if(sLastUnitTxt == "Dots")
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo);
				// from mm
				else if(sLastUnitTxt == "mm")
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * (_dpi / 25.4);
				// from inches
				else if(sLastUnitTxt == "Inches")
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * _dpi;
				// from points
				else if(sLastUnitTxt == "Points")
					newSize = Convert.ToDouble(cmbSize.Text, NumberFormatInfo.InvariantInfo) * (_dpi / 72.0);
				// E.g. 0.50 Inches at 203 dpi is 101.5 dots, which FormatNumeric cuts to 101.
				val = FormatNumeric(Convert.ToString(newSize, NumberFormatInfo.InvariantInfo));
			}
			return(val);
		}

		/// <summary>
		/// Keeps characters until three non-period characters are taken, then pads with zeros up to
		/// three and adds a period if none was kept; it truncates and never rounds. So 25.4 stays
		/// 25.4, 1 becomes 1.00, 36 becomes 36.0, 101.5 becomes 101 and 0.78740 becomes 0.78.
		/// </summary>
		private string FormatNumeric(string sValue)
		{
			int numdec = 0;
			string strReturn = string.Empty;
			for(int intCounter = 0; (numdec < 3) && (intCounter <sValue.Length); intCounter++)
			{
				strReturn += sValue.Substring(intCounter, 1);
				if (sValue.Substring(intCounter, 1)!= ".")
					numdec += 1;
			}
			if (numdec < 3 )
			{
				if(strReturn.IndexOf(".") < 0)
					strReturn += ".";
				while(numdec < 3)
				{
					strReturn += "0";
					numdec += 1;
				}
			}
			return strReturn;
		} // end of FormatNumeric

		// Size was changed
		private void cmbSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Width limits depend on the size, so the width list is rebuilt, which also returns it
			// to default.
			FillWidthList();
			RefreshPic();
		}

		// Keypress escape and check values
		private void cmbSize_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits (48–57) and the period (46) are processed here; the handler sets the
			// text from sSize and marks the key handled so the combo does not insert it again.
			// Other keys go through unchanged.
			int intKeyValue = e.KeyChar;
			if ((intKeyValue > 47 && intKeyValue < 58) || intKeyValue == 46 )
			{
				// A second period is dropped; sSize starts with a digit or with 0., so an existing
				// period is never at index 0.
				if(intKeyValue == 46 && sSize.IndexOf(".", 0) > 0)
				{
					e.Handled = true;
				}
				else
				{
					sSize +=  Convert.ToString(e.KeyChar);
					// A leading period becomes 0. so that the decimal parse below succeeds.
					if(sSize == ".") sSize = "0.";
					// A value that is still zero, such as 0 or 0.0, is shown without clamping, so
					// the user can go on to type e.g. 0.05.
					if(Convert.ToDecimal(sSize, NumberFormatInfo.InvariantInfo) == 0)
					{
						cmbSize.Text = sSize;
						cmbSize.SelectionStart = cmbSize.Text.Length;
						e.Handled = true;
					}
					else
					{
						// Clamped to the unit's limits, e.g. typing 3 then 0 in mm gives 30, shown
						// as 28.0.
						sSize = CheckRange(sSize);
						cmbSize.Text = sSize;
						cmbSize.SelectionStart = cmbSize.Text.Length;
						RefreshPic();
						e.Handled = true;
					}
				}
			}
		}

		/// <summary>
		/// The limits match the lists built by FillSizeList: mm 0.5–28, Inches 0.05–1.10, Points
		/// 4–80, Dots 10–224. The comparisons read the sSize field, which holds the same text as
		/// the argument at its one call.
		/// </summary>
		private string CheckRange(string size)
		{
			if(cmbUnits.Text == "mm")
			{
				if(Convert.ToDecimal(sSize, NumberFormatInfo.InvariantInfo) > 28)
					size = "28.0";
				else if(Convert.ToDecimal(sSize, NumberFormatInfo.InvariantInfo) < 0.5m)
					size = "0.5";
			}
			else if(cmbUnits.Text == "Inches")
			{
				if(Convert.ToDecimal(sSize, NumberFormatInfo.InvariantInfo) > 1.10m)
					size = "1.10";
				else if(Convert.ToDecimal(sSize, NumberFormatInfo.InvariantInfo) < 0.05m)
					size = "0.05";
			}
			else if(cmbUnits.Text == "Points")
			{
				if(Convert.ToDecimal(sSize, NumberFormatInfo.InvariantInfo) > 80)
					size = "80";
				else if(Convert.ToDecimal(sSize, NumberFormatInfo.InvariantInfo) < 4)
					size = "4";
			}
			else if(cmbUnits.Text == "Dots")
			{
				if(Convert.ToDecimal(sSize, NumberFormatInfo.InvariantInfo) > 224)
					size = "224";
				else if(Convert.ToDecimal(sSize, NumberFormatInfo.InvariantInfo) < 10)
					size = "10";
			}
			return (size);
		}

		private void cmbSize_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// After a deletion the combo has already edited its own text, so sSize is resynced
			// from it, and the preview is redrawn while the rest is still a positive number.
			if(e.KeyData == Keys.Back || e.KeyData == Keys.Delete)
			{
				sSize = cmbSize.Text;
				cmbSize.SelectionStart = cmbSize.Text.Length;
				if (sSize.Length > 0 && Convert.ToDecimal(sSize, NumberFormatInfo.InvariantInfo) > 0)
				{
					RefreshPic();
				}
			}
			else
			{
				// When another key is released with the whole text selected, the next digit starts
				// a new number instead of being appended.
				if(cmbSize.SelectionLength == cmbSize.Text.Length)
				{
					sSize = string.Empty;
				}
			}
		}

		private void cmbSize_GotFocus(object sender, System.EventArgs e)
		{
			// Selecting all and clearing sSize makes the first typed key replace the shown size.
			cmbSize.SelectAll();
			sSize = string.Empty;
		}

		private void FillStylesList()
		{
			cmbStyle.Items.Clear();
			// The FontFamily built from the chosen name is disposed as soon as the style checks
			// are done.
			using (FontFamily tmpFF = new FontFamily(cmbFont.Text))
			{
				if (tmpFF.IsStyleAvailable(System.Drawing.FontStyle.Regular))
					cmbStyle.Items.Add("Regular");
				if (tmpFF.IsStyleAvailable(System.Drawing.FontStyle.Italic))
					cmbStyle.Items.Add("Italic");
				if (tmpFF.IsStyleAvailable(System.Drawing.FontStyle.Bold))
					cmbStyle.Items.Add("Bold");
			}
			// "Bold Italic" is always offered. fc.Style takes the style's code from its name, as a
			// family lacking an earlier style shifts the list positions.
			cmbStyle.Items.Add("Bold Italic");
			// Selecting the first style raises the style handler, which redraws the preview.
			cmbStyle.SelectedIndex = 0;
		} // end of FillStylesLiist

		private void cmbStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RefreshPic();
		}

		// Fill the output ranges
		private void FillRangeList()
		{
			cmbRange.Items.Clear();
			// Indexes 0–4 must match the cases in SetRange; Custom is recognised by its text.
			cmbRange.Items.Add("ASCII(32-127)");
			cmbRange.Items.Add("ASCII(32-255)");
			cmbRange.Items.Add("Lower Case");
			cmbRange.Items.Add("Upper Case");
			cmbRange.Items.Add("Numeric");
			cmbRange.Items.Add("Custom");
			cmbRange.Text = "ASCII(32-127)";
		}				

		private void cmbRange_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The 32–255 range is refused while the ASCII code page is chosen and falls back to
			// 32–127; the reassignment raises this handler again.
			if((cmbRange.SelectedIndex == 1) && (cmbCodePage.Items.Count > 0) && (cmbCodePage.SelectedIndex == 0))
				cmbRange.SelectedIndex = 0;
			if(cmbRange.Text == "Custom")
			{
				btnSelect.Enabled = true; 
				// Custom starts from an empty selection, which the Select dialog fills.
				Array.Clear(bSelected, 0, bSelected.Length);
			}
			else
				SetRange();
		}

		/// <summary>
		/// Rebuilds bSelected from the chosen preset; Custom is left untouched so the user's own
		/// selection survives. Each pair is a bSelected index range with the end excluded, mapped
		/// to codes by adding 32.
		/// </summary>
		private void SetRange()
		{
			if(cmbRange.Text != "Custom")
			{
				Array.Clear(bSelected, 0, bSelected.Length);
				switch(cmbRange.SelectedIndex)
				{
					// Codes 32–127.
					case 0:
						SelectRange(0, 96);
						break;
					// Codes 32–255.
					case 1:
						SelectRange(0, 224);
						break;
					// Codes 97–122, the ASCII lower-case letters.
					case 2:
						SelectRange(65, 91);
						break;
					// Codes 65–90, the upper-case letters.
					case 3:
						SelectRange(33, 59);
						break;
					// Codes 48–57, the digits.
					case 4:
						SelectRange(16, 26);
						break;
				}
				// A preset needs no manual choice, so the Select button is turned off.
				btnSelect.Enabled = false;
			}
		}

		/// <summary>
		/// Flags indexes nBegin through nEnd - 1; nEnd must not exceed 224.
		/// </summary>
		private void SelectRange(int nBegin, int nEnd)
		{
			for (int i = nBegin; i < nEnd; i++)
				bSelected[i]= true;
		}

		// Fill list with proper width values
		private void FillWidthList()
		{
			cmbWidth.Items.Clear();
			cmbWidth.Items.Add("default");
			// Widths are percentages; each one is offered only while size * percent / 100 stays
			// within the unit's limit (32 mm, 1.3 in, 90 pt, 250 dots). E.g. at 1.10 inches, 110
			// gives 1.21 and 120 gives 1.32, so the list stops at 110.
			float maxWidth = 0;
			string size = "";
			// These ConvertTo calls run after FillSizeList, when sLastUnitTxt already names the
			// current unit, so they return the size text reformatted rather than converted.
			switch(cmbUnits.SelectedIndex)
			{
				case 1:
					maxWidth = 32;
					size = ConvertToMM();
					break;
				case 2:
					maxWidth = 1.3f;
					size = ConvertToInches();
					break;
				case 3:
					maxWidth = 90;
					size = ConvertToPoints();
					break;
				case 4:
					maxWidth = 250;
					size = ConvertToDots();
					break;
			}
			for(int i = 20; i < 501; i += 10)
			{
				// An empty size leaves only the default entry.
				if((size == "") || (Convert.ToSingle(size, NumberFormatInfo.InvariantInfo)
									* Convert.ToSingle(i) / 100) > maxWidth)
					break;
				cmbWidth.Items.Add(i.ToString());
			}
			// The box goes back to default text each time the list is rebuilt.
			cmbWidth.Text = "default";
		}

		private void cmbWidth_GotFocus(object sender, System.EventArgs e)
		{
			// As with the size box, the first typed digit replaces the shown width.
			cmbWidth.SelectAll();
			sWidth = string.Empty;
		}

		// Keypress escape and check values
		private void cmbWidth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int intKeyValue = e.KeyChar;
			// Only digits are processed, so widths are whole percentages; a value that is still
			// zero is shown without a redraw, and anything above 500 is clamped to 500.
			if ((intKeyValue > 47 && intKeyValue < 58))
			{
				sWidth +=  Convert.ToString(e.KeyChar);
				if(Convert.ToDecimal(sWidth, NumberFormatInfo.InvariantInfo) == 0)
				{
					cmbWidth.Text = sWidth; 
					cmbWidth.SelectionStart = cmbWidth.Text.Length;
					e.Handled = true;
				}
				else
				{
					if(Convert.ToInt16(sWidth, NumberFormatInfo.InvariantInfo) > 500)
						sWidth = "500";
					cmbWidth.Text = sWidth;
					cmbWidth.SelectionStart = cmbWidth.Text.Length;
					// E.g. 150 gives a preview scale of 1.5.
					fWidth = (float)(Convert.ToDouble(cmbWidth.Text) / 100);
					RefreshPic();
					e.Handled = true;
				}
			}
		}

		private void cmbWidth_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData == Keys.Back || e.KeyData == Keys.Delete)
			{
				sWidth = cmbWidth.Text;
				cmbWidth.SelectionStart = cmbWidth.Text.Length;
				short nWidth;
				// TryParse guards against empty or oversized text left by the deletion; only a
				// positive width changes the preview scale.
				if (sWidth.Length > 0 && short.TryParse(sWidth, out nWidth) && nWidth > 0)
				{
					fWidth = (float)(Convert.ToDouble(sWidth) / 100);
					RefreshPic();
				}
			}
			else
			{
				if(cmbWidth.SelectionLength == cmbWidth.Text.Length)
				{
					sWidth = string.Empty;
				}
			}
		}

		private void cmbWidth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 is default, which draws at natural width.
			if(cmbWidth.SelectedIndex == 0)
				fWidth = 1;
			else
				fWidth = (float)(Convert.ToDouble(cmbWidth.Text) / 100);
			RefreshPic();
		}

		// Fill the code page combo
		// http://unicode.org
		// Reference: http://msdn.microsoft.com/library/default.asp?url=/library/en-us/intl/unicode_63ub.asp
		// 874 = tis-620 = Thai, 1252 = ascii, 1253 = greek, 1255 = Hebrew, 1256 = Arabic, 1257 = Baltic
		// 932 = Shift_JIS or x-sjis or iso-2022-jp or cp932 = Japanese - too many chars for custom
		// 936 = gb2312 = CHINESE (SIMPLIFIED)
		// 949= ks_c_5601-1987 = KOREAN
		// 950 = big-5 = CHINESE (TRADITIONAL) - too many chars for custom
		private void FillCodePageList()
		{
			cmbCodePage.Items.Clear();
			// Entry 0 is the plain ASCII choice and carries no code page; every other entry ends
			// in its code page number after the last space, which CheckValidCodePages and
			// SetUnicodeAndMapcodeValues parse.
			cmbCodePage.Items.Add("ASCII 32-127");
			cmbCodePage.Items.Add("US DOS 437");
			cmbCodePage.Items.Add("Greek DOS 737");
			cmbCodePage.Items.Add("WE/Latin1 DOS 850");
			cmbCodePage.Items.Add("DOS 851");
			cmbCodePage.Items.Add("Latin2 DOS 852");
			cmbCodePage.Items.Add("Cyrillic DOS 855");
			cmbCodePage.Items.Add("MS-Portuguese DOS 860");
			cmbCodePage.Items.Add("MS-Icelandic DOS 861");
			cmbCodePage.Items.Add("Hebrew DOS 862");
			cmbCodePage.Items.Add("MS-Canadian French  DOS 863");
			cmbCodePage.Items.Add("Arabic DOS 864");
			cmbCodePage.Items.Add("MS-Nordic DOS 865");
			cmbCodePage.Items.Add("MS-Russian DOS 866");
			cmbCodePage.Items.Add("IBM Greek DOS 869");
			cmbCodePage.Items.Add("Latin2 Windows 1250");
			cmbCodePage.Items.Add("Cyrillic Windows 1251");
			cmbCodePage.Items.Add("Greek Windows 1253");
			cmbCodePage.Items.Add("Latin5 (Turkish) Windows 1254");
			cmbCodePage.Items.Add("Hebrew Windows 1255");
			cmbCodePage.Items.Add("Arabic Windows 1256");
			// Entries that the platform can't supply are dropped before the default is selected.
			CheckValidCodePages();
			cmbCodePage.Text = "ASCII 32-127";
		} // end of FillCodePageList

		private void CheckValidCodePages()
		{
			// Compare to what the pc supports
			int nCounter = 1;
			while(nCounter < cmbCodePage.Items.Count)
			{
				try
				{
					int slashAt = cmbCodePage.Items[nCounter].ToString().LastIndexOf(" ");
					// E.g. US DOS 437 yields " 437"; Convert.ToInt16 accepts the leading space.
					string sCodePage = cmbCodePage.Items[nCounter].ToString().Substring(slashAt);
					int nCodePage = Convert.ToInt16(sCodePage);	// get codepage code
					// GetEncoding throws for a code page the platform does not support, which
					// sends the entry to the catch.
					Encoding enc = Encoding.GetEncoding(nCodePage);	// this is used to check if code page acceptible
					nCounter++;
				}
				catch
				{
					//item not valid, then remove it
					cmbCodePage.Items.RemoveAt(nCounter);
				}
			}
			cmbCodePage.SelectedIndex = 0;
		} // end of CheckValidCodePages

		private void cmbCodePage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// If chosen, set ascii 32-127 and only ascii 32-127
			if(cmbCodePage.SelectedIndex == 0)
			{
				// The count checks cover the constructor, where the code page list is filled
				// before the range list.
				if(cmbRange.Items.Count > 0)
					cmbRange.SelectedIndex = 0;
			}
			else
			{
				if(cmbRange.Items.Count > 1)
					cmbRange.SelectedIndex = 1;
			}
		} // end of cmbCodePage_SelectedIndexChanged

		// Fill out array used for Printer Font Names
		private void FillFontNames()
		{
			cmbGF1.Items.Clear();
			cmbGF2.Items.Clear();
			// Letters a to z; the two boxes start on different letters, a and b, and the change
			// handlers below keep them distinct.
			for(int i = 0; i < 26; ++i)
			{
				cmbGF1.Items.Add(Convert.ToChar(97 + i).ToString());
				cmbGF2.Items.Add(Convert.ToChar(97 + i).ToString());
			}
			cmbGF1.SelectedIndex = 0;
			if(cmbGF2.Items.Count > 1)
				cmbGF2.SelectedIndex = 1;
			else
				cmbGF2.SelectedIndex = 0;
			// Only the 0° name is active at first, which matches rb0 being checked.
			cmbGF2.Enabled = false;
		}

		// Event to capture when a font is selected
		// Arguments:	None
		// Returns:		Nothing
		private void cmbFont_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Styles depend on the family, so they are refilled before the redraw.
			FillStylesList();
			RefreshPic();
		}

		// Draw the sample font with the settings that were selected
		// Arguments:	DrawingEventArgs
		// Returns:		Nothing
		private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Get the string from the tetbox
			string strPrint = txtPreview.Text;
			// Set the font style flags based on checkboxes that were checked
			fs = FontStyle.Regular;
			// The style text maps to FontStyle flags; underline and strikeout are added on top.
			if(cmbStyle.Text == "Regular")
				fs = FontStyle.Regular;
			else if(cmbStyle.Text == "Bold")
				fs = FontStyle.Bold;
			else if(cmbStyle.Text == "Italic")
				fs = FontStyle.Italic;
			else if(cmbStyle.Text == "Bold Italic")
				fs = FontStyle.Bold | FontStyle.Italic;
			// Get the rest of the stylings
			if(cbUnderline.Checked == true)
				fs |= FontStyle.Underline;
			if(cbStrike.Checked == true)
				fs |= FontStyle.Strikeout;
			// Size - convert to points
			double dFontSize = 12;	// default size
			// check for text, zero value, and max value
			decimal dSizeValue;
			// Falls back to 12 points when the size box is empty, not a number or zero; otherwise
			// ConvertToPoints converts it from sLastUnitTxt, e.g. 0.50 Inches gives 36.0 points.
			if((cmbSize.Text != string.Empty) && decimal.TryParse(cmbSize.Text, NumberStyles.Float | NumberStyles.AllowThousands, NumberFormatInfo.InvariantInfo, out dSizeValue) && (dSizeValue > 0))
				dFontSize = Convert.ToDouble(ConvertToPoints(), NumberFormatInfo.InvariantInfo);
			// Create the font with set the settings
			if(drawFont != null)
				drawFont.Dispose();
			// The previous preview font was disposed just above, so repeated repaints don't pile
			// up fonts.
			drawFont = new System.Drawing.Font(cmbFont.Text, (float)dFontSize, fs, GraphicsUnit.Point);
			// Center the default string
			int x_pos, y_pos;
			// The centre of the box becomes the drawing origin.
			x_pos = pictureBox1.Bounds.Width / 2;
			y_pos = pictureBox1.Bounds.Height / 2;
			// With Append order the width scale applies first and the move to the centre second,
			// so text drawn centred on 0,0 stretches around its own middle and lands in the middle
			// of the box.
			e.Graphics.ScaleTransform(fWidth, 1, System.Drawing.Drawing2D.MatrixOrder.Append);
			e.Graphics.TranslateTransform(x_pos, y_pos, System.Drawing.Drawing2D.MatrixOrder.Append);
			using(SolidBrush drawBrush = new SolidBrush(Color.Black))
			using(StringFormat stringFormat = new StringFormat())
			{
				stringFormat.FormatFlags = StringFormatFlags.NoWrap;
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(strPrint, drawFont, drawBrush, 0, 0, stringFormat);
			}
			// Resetting leaves the paint Graphics without the scale and move added here.
			e.Graphics.ResetTransform();
		} // end of pictureBox1_PAint

		// Convenience function to refresh the picture
		// Arguments:	None
		// Returns:		Nothing
		private void RefreshPic()
		{
			// The refresh is skipped until a font, style and unit are chosen and the size and
			// width have text, which keeps painting out of the half-filled state during
			// construction.
			if( (cmbFont.SelectedIndex >= 0) && (cmbStyle.SelectedIndex >= 0)
				&& (cmbSize.Text != string.Empty) && (cmbUnits.SelectedIndex >= 0)
				&& (cmbWidth.Text != string.Empty) )
				pictureBox1.Refresh();
		}

		// Sets Unicode and MapCode Values Based on Range and Code Page Selection
		private void SetUnicodeAndMapcodeValues()
		{
			// Set unicode and mapcode values
			// Get range - default check boxes
			SetRange();
			// Get array size
			int nSize = GetArraySize();
			// Default is ASCII page
			int nCodePage = 1250;
			// get custom code page
			if(cmbCodePage.SelectedIndex > 0)
			{
				// The code page is the number after the last space; the ASCII entry decodes with
				// 1250, whose codes 32–127 match ASCII.
				int slashAt = cmbCodePage.Text.LastIndexOf(" ");
				string sCodePage = cmbCodePage.Text.Substring(slashAt);
				nCodePage = Convert.ToInt16(sCodePage);	// get codepage code
			}
			// SetRange ran first, so a preset range fills bSelected again after btnAddFont_Click
			// cleared it; the count taken after it sizes both arrays.
			nUnicodes = GetUnicodeValues(nSize, nCodePage);
			nMapcodes = GetMapCodeValues(nSize);
		}

		// Get the Unicode Indexes
		private int[] GetUnicodeValues(int size, int codepage)
		{
			// Both arrays get one slot per set flag, so size must equal the number of set flags.
			byte[] bytes = new byte[size];
			int[] values = new int[size];
			// remember, mapcodes always range 32 - 255
			// get bytes
			int j = 0;
			for(int i = 0; i < bSelected.Length; ++i)
			{
				if(bSelected[i] == true)
				{
					// Index i becomes byte i + 32, in index order; e.g. the Numeric range yields
					// bytes 48–57.
					bytes[j] += Convert.ToByte(i + LF_FACESIZE);
					j++;
				}
			}
			Encoding enc = Encoding.GetEncoding(codepage);	// this is used to check if code page acceptible
			// The listed code pages are single-byte, so chars pairs one-to-one with bytes; with
			// the ASCII page, bytes 48–57 give Unicode 48–57.
			char[] chars = enc.GetChars(bytes);
			for(int i = 0; i < chars.Length; ++i)
			{
				values[i] += Convert.ToInt32(chars[i]);
			}
			return(values);
		}

		// Gets a character array of ALL unicode values
		private char[] GetAllUnicodeValues()
		{
			// ASCII offers 96 codes, 32–127; a real code page offers all 224, 32–255.
			int nSize = 96;
			int nCodePage = 1250;
			if(cmbCodePage.SelectedIndex > 0)
			{
				nSize = LF_FACESIZE * 7;	// max
				nCodePage = Convert.ToInt16(cmbCodePage.Text.Substring(cmbCodePage.Text.LastIndexOf(" ")));	// get codepage code
			}
			// remember, mapcodes always range 32 - 255
			// get bytes
			byte[] bytes = new byte[nSize];
			for(int i = 0; i < nSize; ++i)
			{
				bytes[i] += Convert.ToByte(i + LF_FACESIZE);
			}
			Encoding enc = Encoding.GetEncoding(nCodePage);	// this is used to check if code page acceptible
			char[] chars = enc.GetChars(bytes);
			return(chars);
		}

		private int[] GetMapCodeValues(int size)
		{
			int[] values = new int[size];
			// remember, mapcodes always range 32 - 255
			int j = 0;
			// Same order as GetUnicodeValues, so entry k here is the byte whose decoded value is
			// entry k there.
			for(int i = 0; i < bSelected.Length; ++i)
			{
				if(bSelected[i] == true)
				{
					values[j] += Convert.ToByte(i + LF_FACESIZE);
					j++;
				}
			}
			return(values);
		}

		// Gets a character array of ALL mapcode values
		private int[] GetAllMapCodeValues(int size)
		{
			// Writes one entry per bSelected flag, so size must be at least 224.
			int[] values = new int[size];
			// remember, mapcodes always range 32 - 255
			for(int i = 0; i < bSelected.Length; ++i)
			{
				values[i] += Convert.ToByte(i + LF_FACESIZE);
			}
			return(values);
		}

		private int GetArraySize()
		{
			int nSize = 0;
			// Returns 0 when nothing is selected, which gives empty arrays.
			for(int i = 0; i < bSelected.Length; ++i)
			{
				if(bSelected[i] == true)
					nSize++;
			}
			return(nSize);
		}

		#endregion
		//*****************************************************************************************
		// Format Choice Functions
		//*****************************************************************************************
		// Arguments:	Object Sender and EventArgs information for the checkedchanged events
		// Returns:		Nothing
		// Description:	If an event hapenned for a particular control, then refresh the pic to
		//				see these changes
		private void cbStrike_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshPic();
		}

		private void cbUnderline_CheckedChanged(object sender, System.EventArgs e)
		{
			RefreshPic();
		}

		// Rotation selected
		private void rb0_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each radio button enables its own name box; the other box is disabled by its own
			// radio's handler when the check moves.
			cmbGF1.Enabled = rb0.Checked;
		}

		private void rb90_CheckedChanged(object sender, System.EventArgs e)
		{
			cmbGF2.Enabled = rb90.Checked;
		}

		// Change Printer Font Combos
		private void cmbGF1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps the two names distinct: if both match, the 90° box moves to a, or to b when
			// this box holds a.
			if(cmbGF1.Text == cmbGF2.Text)
			{
				if(cmbGF1.SelectedIndex == 0)
					cmbGF2.SelectedIndex = 1;
				else
					cmbGF2.SelectedIndex = 0;
			}
		}

		private void cmbGF2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same rule the other way: if this box lands on a, the 0° box moves to b; otherwise it
			// moves to a.
			if(cmbGF2.Text == cmbGF1.Text)
			{
				if(cmbGF2.SelectedIndex == 0)
				{
					if(cmbGF1.Items.Count > 1)
						cmbGF1.SelectedIndex = 1;
					else
						cmbGF2.SelectedIndex = 0;
				}
				else
					cmbGF1.SelectedIndex = 0;
			}
		}

		// Changed the preview - electronically re-code the pic
		private void txtPreview_TextChanged(object sender, System.EventArgs e)
		{
			RefreshPic();
		}

		// Button Functions

		// Selection button - choose range
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// The selection dialog receives bSelected along with the family, the last painted
			// style, the code page name and every decodable char.
			Quabedor.HCD.Core.UserInterface.DlgCharSelect dcs = new Quabedor.HCD.Core.UserInterface.DlgCharSelect(bSelected);
			// The closed handler falls back to a preset range when nothing ended up selected.
			dcs.FormClosed += new FormClosedEventHandler(form2_FormClosed);
			dcs.DrawFont(cmbFont.Text, fs);
			dcs.CodePage = cmbCodePage.Text;
			dcs.UnicodeValues = GetAllUnicodeValues();
			dcs.ShowDialog();
			dcs.Dispose();
		}

		// Custom selection screen is closing, so we know if a custom range hasn't been selected
		private void form2_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Show();
			// Check to see if any fonts were selected
			if(AnySelected() == false)
			{
				// With no codes chosen, the range reverts to the preset that matches the code
				// page, 32–127 for ASCII and 32–255 otherwise; the range handler then refills
				// bSelected.
				if(cmbCodePage.SelectedIndex == 0)
					cmbRange.SelectedIndex = 0;
				else
					cmbRange.SelectedIndex = 1;
			}
		}

		// See if any fonts are selected
		private bool AnySelected()
		{
			bool val = false;
			for(int i = 0; i < bSelected.Length; ++i)
			{
				// Stops at the first set flag; an all-false array returns false.
				val = bSelected[i];
				if(val == true)
					break;
			}
			return(val);
		}

		// Create the bitmap font on button click
		private void btnAddFont_Click(object sender, System.EventArgs e)
		{
			// The character arrays are built first, so a preset range is flagged again even after
			// the previous add cleared bSelected.
			SetUnicodeAndMapcodeValues();
			// Create a font conversion class
			FontConvert fc = new FontConvert();
			// Set up TrueType Font settings
			fc.TrueTypeFont = cmbFont.Text; // Set the default truetype font, to above preview size.
			// Set the printer font file name
			if(rb0.Checked == true)
				fc.PrinterFontName = cmbGF1.Text;
			else if(rb90.Checked == true)
				fc.PrinterFontName = cmbGF2.Text;
			// Height in dots, without the decimal part
			string sBuf = ConvertToDots();
			// Height is in whole dots: 0.50 Inches at 203 dpi converts to 101.5, which
			// FormatNumeric already cuts to 101; 0.10 Inches gives 20.3, which is cut here to 20.
			if (sBuf.IndexOf(".") >= 0)
			{
				sBuf = sBuf.Remove(sBuf.IndexOf('.'));
			}
			fc.Height = Convert.ToInt16(sBuf);
			// Stays 0 when the box reads default or holds any other text that int.Parse rejects.
			fc.Width = 0;	// default width (dpi ratio is used)
			// set the default width of the font from the UI
			try { fc.Width = int.Parse(cmbWidth.Text); } 
			catch {} // default width if conversion fails.
			// Set stylings if applicable
			fc.Style = Array.IndexOf(new string[] { "Regular", "Italic", "Bold", "Bold Italic" }, cmbStyle.Text);
			fc.Strikeout = cbStrike.Checked;
			fc.Underline = cbUnderline.Checked;
			// Rotation is written only when the 90° option is checked; otherwise FontConvert keeps
			// the value it starts with.
			if(rb90.Checked) 
				fc.Rotation = rb90.Checked;
			// Set the unicode and the mapcode values
			fc.UnicodeIndexes = nUnicodes;
			// Fill the unicode array
			fc.MapCodes = nMapcodes;
			// Draw bitmap font array
			Cursor.Current = Cursors.WaitCursor;
			// A size of 0 means the conversion produced nothing; then the selection is cleared and
			// no resource is added.
			long size = fc.CreateFontArray();
			Cursor.Current = Cursors.Default;
			// If create call failed - e.g., font is too small to print - stop. otherwise continue.
			if(size == 0)
			{
				Array.Clear(bSelected, 0, bSelected.Length);
				fc.Dispose();
				fc = null;
				return;
			}
			// Size in kilobytes plus 6, with at most two decimals: 3000 bytes gives 2.93 + 6 =
			// 8.93.
			string strSize = ( ((double)size / 1024) + 6 ).ToString("0.##");
			// bSelected is cleared on success too; the next add flags a preset range again, while
			// a custom choice has to be made again.
			Array.Clear(bSelected, 0, bSelected.Length);
			// Drop an old font if exists
			ResourceBase item;
			// Resources are keyed by the hash string of the printer font name, so a font with the
			// same letter replaces the earlier one; only an existing Font item is removed.
			if(_device.UserConfig.Resources.ExistsByID(fc.PrinterFontName.GetHashCode().ToString()) == true)
			{
				item = _device.UserConfig.Resources.GetItem(fc.PrinterFontName.GetHashCode().ToString());
				if(item is Quabedor.PrireVex.Core.Configuration.Resource.Font)
				{
					this._resources.BeginBatchUpdate();
					_device.UserConfig.Resources.RemoveByID(item.GetID());
					this._resources.EndBatchUpdate();
				}
			}
			// Flags
			int nStrikeout, nUnderline, nRotation;
			// The FontConvert flags become 0/1 ints for the Font resource.
			if(fc.Strikeout == true)
				nStrikeout = 1;
			else
				nStrikeout = 0;
			if(fc.Underline == true)
				nUnderline = 1;
			else
				nUnderline = 0;
			if(fc.Rotation == true)
				nRotation = 1;
			else
				nRotation = 0;
			// Entry count of the Unicode array, which equals the number of codes selected.
			int length = fc.UnicodeIndexes.GetLength(0);
			Quabedor.PrireVex.Core.Configuration.Resource.Font theFont = new Quabedor.PrireVex.Core.Configuration.Resource.Font(fc.PrinterFontName, fc.Height, "Host", fc.TrueTypeFont,
				fc.PrinterFontHeight, fc.Width, fc.Style, nStrikeout, nUnderline, nRotation,
				cmbRange.Text, fc.UnicodeIndexes, fc.MapCodes, strSize, length, fc.PrinterFontWidth);
			// Drop the new one in
			_resources.AddFont(theFont);
			// Delete stuff
			fc.Dispose();
			fc = null;
			// Accept the changes on the device
			_device.Accept();
		}

		// Close the form
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		// Add the font, then close
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Add font
			btnAddFont_Click(sender, e);
			// Close
			this.Close();
		} // end of btnOk_Click

		#region Windows Form Designer generated code
		/// <summary>
		/// Sequential layout with an automatic character set, in the field order of the GDI LOGFONT
		/// record, with the face name marshalled as a fixed LF_FACESIZE buffer.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] 
		public class LOGFONT 
		{ 
			public int lfHeight; 
			public int lfWidth; 
			public int lfEscapement; 
			public int lfOrientation; 
			public int lfWeight; 
			public byte lfItalic; 
			public byte lfUnderline; 
			public byte lfStrikeOut; 
			public byte lfCharSet; 
			public byte lfOutPrecision; 
			public byte lfClipPrecision; 
			public byte lfQuality; 
			public byte lfPitchAndFamily; 
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=LF_FACESIZE)] 
			public string lfFaceName;
		} 

		/// <summary>
		/// Laid out in the field order of the GDI NEWTEXTMETRIC record for marshalling.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)] 
		public class NEWTEXTMETRIC 
		{
			private int tmHeight; 
			private int tmAscent; 
			private int tmDescent; 
			private int tmInternalLeading; 
			private int tmExternalLeading; 
			private int tmAveCharWidth; 
			private int tmMaxCharWidth; 
			private int tmWeight; 
			private int tmOverhang; 
			private int tmDigitizedAspectX; 
			private int tmDigitizedAspectY; 
			private short tmFirstChar; 
			private short tmLastChar; 
			private short tmDefaultChar; 
			private short tmBreakChar; 
			private short tmItalic; 
			private short tmUnderlined; 
			private short tmStruckOut; 
			private short tmPitchAndFamily; 
			private short tmCharSet; 
			private int ntmFlags; 
			private int ntmSizeEM; 
			private int ntmCellHeight; 
			private int ntmAveWidth; 
		} 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnAddFont = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.grpBitmap = new System.Windows.Forms.GroupBox();
			this.rb0 = new System.Windows.Forms.RadioButton();
			this.rb90 = new System.Windows.Forms.RadioButton();
			this.cmbGF2 = new System.Windows.Forms.ComboBox();
			this.cmbGF1 = new System.Windows.Forms.ComboBox();
			this.btnSelect = new System.Windows.Forms.Button();
			this.cmbRange = new System.Windows.Forms.ComboBox();
			this.lblOutputRange = new System.Windows.Forms.Label();
			this.cmbCodePage = new System.Windows.Forms.ComboBox();
			this.lblCodePage = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.grpEffects = new System.Windows.Forms.GroupBox();
			this.cbUnderline = new System.Windows.Forms.CheckBox();
			this.cbStrike = new System.Windows.Forms.CheckBox();
			this.txtPreview = new System.Windows.Forms.TextBox();
			this.lblPreview = new System.Windows.Forms.Label();
			this.cmbWidth = new System.Windows.Forms.ComboBox();
			this.lblWidth = new System.Windows.Forms.Label();
			this.cmbUnits = new System.Windows.Forms.ComboBox();
			this.lblUnits = new System.Windows.Forms.Label();
			this.cmbSize = new System.Windows.Forms.ComboBox();
			this.lblSize = new System.Windows.Forms.Label();
			this.cmbStyle = new System.Windows.Forms.ComboBox();
			this.lblStyle = new System.Windows.Forms.Label();
			this.cmbFont = new System.Windows.Forms.ComboBox();
			this.lblFont = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.grpBitmap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.grpEffects.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnAddFont
			// 
			this.btnAddFont.Location = new System.Drawing.Point(278, 437);
			this.btnAddFont.Name = "btnAddFont";
			this.btnAddFont.Size = new System.Drawing.Size(72, 24);
			this.btnAddFont.TabIndex = 26;
			this.btnAddFont.Text = "Add";
			this.btnAddFont.UseVisualStyleBackColor = true;
			this.btnAddFont.Click += new System.EventHandler(this.btnAddFont_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(445, 437);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(72, 24);
			this.btnClose.TabIndex = 28;
			this.btnClose.Text = "Cancel";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage1);
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Location = new System.Drawing.Point(14, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(507, 408);
			this.tabControl.TabIndex = 23;
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(499, 382);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.grpBitmap);
			this.tabPage2.Controls.Add(this.btnSelect);
			this.tabPage2.Controls.Add(this.cmbRange);
			this.tabPage2.Controls.Add(this.lblOutputRange);
			this.tabPage2.Controls.Add(this.cmbCodePage);
			this.tabPage2.Controls.Add(this.lblCodePage);
			this.tabPage2.Controls.Add(this.pictureBox1);
			this.tabPage2.Controls.Add(this.grpEffects);
			this.tabPage2.Controls.Add(this.txtPreview);
			this.tabPage2.Controls.Add(this.lblPreview);
			this.tabPage2.Controls.Add(this.cmbWidth);
			this.tabPage2.Controls.Add(this.lblWidth);
			this.tabPage2.Controls.Add(this.cmbUnits);
			this.tabPage2.Controls.Add(this.lblUnits);
			this.tabPage2.Controls.Add(this.cmbSize);
			this.tabPage2.Controls.Add(this.lblSize);
			this.tabPage2.Controls.Add(this.cmbStyle);
			this.tabPage2.Controls.Add(this.lblStyle);
			this.tabPage2.Controls.Add(this.cmbFont);
			this.tabPage2.Controls.Add(this.lblFont);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(499, 382);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Font Selection";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// grpBitmap
			// 
			this.grpBitmap.Controls.Add(this.rb0);
			this.grpBitmap.Controls.Add(this.rb90);
			this.grpBitmap.Controls.Add(this.cmbGF2);
			this.grpBitmap.Controls.Add(this.cmbGF1);
			this.grpBitmap.Location = new System.Drawing.Point(301, 276);
			this.grpBitmap.Name = "grpBitmap";
			this.grpBitmap.Size = new System.Drawing.Size(183, 87);
			this.grpBitmap.TabIndex = 25;
			this.grpBitmap.TabStop = false;
			this.grpBitmap.Text = "Bitmap Font Name/Rotation:";
			// 
			// rb0
			// 
			this.rb0.AutoSize = true;
			this.rb0.Location = new System.Drawing.Point(92, 26);
			this.rb0.Name = "rb0";
			this.rb0.Size = new System.Drawing.Size(62, 17);
			this.rb0.TabIndex = 26;
			this.rb0.TabStop = true;
			this.rb0.Text = "0°/180°";
			this.rb0.UseVisualStyleBackColor = true;
			this.rb0.CheckedChanged += new System.EventHandler(this.rb0_CheckedChanged);
			// 
			// rb90
			// 
			this.rb90.AutoSize = true;
			this.rb90.Location = new System.Drawing.Point(92, 56);
			this.rb90.Name = "rb90";
			this.rb90.Size = new System.Drawing.Size(68, 17);
			this.rb90.TabIndex = 27;
			this.rb90.TabStop = true;
			this.rb90.Text = "90°/270°";
			this.rb90.UseVisualStyleBackColor = true;
			this.rb90.CheckedChanged += new System.EventHandler(this.rb90_CheckedChanged);
			// 
			// cmbGF2
			// 
			this.cmbGF2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGF2.FormattingEnabled = true;
			this.cmbGF2.Location = new System.Drawing.Point(16, 54);
			this.cmbGF2.Name = "cmbGF2";
			this.cmbGF2.Size = new System.Drawing.Size(59, 21);
			this.cmbGF2.TabIndex = 11;
			this.cmbGF2.SelectedIndexChanged += new System.EventHandler(this.cmbGF2_SelectedIndexChanged);
			// 
			// cmbGF1
			// 
			this.cmbGF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGF1.FormattingEnabled = true;
			this.cmbGF1.Location = new System.Drawing.Point(16, 24);
			this.cmbGF1.Name = "cmbGF1";
			this.cmbGF1.Size = new System.Drawing.Size(59, 21);
			this.cmbGF1.TabIndex = 10;
			this.cmbGF1.SelectedIndexChanged += new System.EventHandler(this.cmbGF1_SelectedIndexChanged);
			// 
			// btnSelect
			// 
			this.btnSelect.Location = new System.Drawing.Point(191, 340);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(86, 23);
			this.btnSelect.TabIndex = 24;
			this.btnSelect.Text = "Select...";
			this.btnSelect.UseVisualStyleBackColor = true;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// cmbRange
			// 
			this.cmbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRange.FormattingEnabled = true;
			this.cmbRange.Location = new System.Drawing.Point(16, 340);
			this.cmbRange.Name = "cmbRange";
			this.cmbRange.Size = new System.Drawing.Size(165, 21);
			this.cmbRange.TabIndex = 23;
			this.cmbRange.SelectedIndexChanged += new System.EventHandler(this.cmbRange_SelectedIndexChanged);
			// 
			// lblOutputRange
			// 
			this.lblOutputRange.AutoSize = true;
			this.lblOutputRange.Location = new System.Drawing.Point(13, 324);
			this.lblOutputRange.Name = "lblOutputRange";
			this.lblOutputRange.Size = new System.Drawing.Size(77, 13);
			this.lblOutputRange.TabIndex = 22;
			this.lblOutputRange.Text = "Output Range:";
			// 
			// cmbCodePage
			// 
			this.cmbCodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCodePage.FormattingEnabled = true;
			this.cmbCodePage.Location = new System.Drawing.Point(15, 292);
			this.cmbCodePage.Name = "cmbCodePage";
			this.cmbCodePage.Size = new System.Drawing.Size(262, 21);
			this.cmbCodePage.TabIndex = 21;
			this.cmbCodePage.SelectedIndexChanged += new System.EventHandler(this.cmbCodePage_SelectedIndexChanged);
			// 
			// lblCodePage
			// 
			this.lblCodePage.AutoSize = true;
			this.lblCodePage.Location = new System.Drawing.Point(12, 276);
			this.lblCodePage.Name = "lblCodePage";
			this.lblCodePage.Size = new System.Drawing.Size(63, 13);
			this.lblCodePage.TabIndex = 20;
			this.lblCodePage.Text = "Code Page:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(14, 140);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(470, 123);
			this.pictureBox1.TabIndex = 19;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			// 
			// grpEffects
			// 
			this.grpEffects.Controls.Add(this.cbUnderline);
			this.grpEffects.Controls.Add(this.cbStrike);
			this.grpEffects.Location = new System.Drawing.Point(317, 61);
			this.grpEffects.Name = "grpEffects";
			this.grpEffects.Size = new System.Drawing.Size(167, 66);
			this.grpEffects.TabIndex = 18;
			this.grpEffects.TabStop = false;
			this.grpEffects.Text = "Effects";
			// 
			// cbUnderline
			// 
			this.cbUnderline.AutoSize = true;
			this.cbUnderline.Location = new System.Drawing.Point(13, 42);
			this.cbUnderline.Name = "cbUnderline";
			this.cbUnderline.Size = new System.Drawing.Size(71, 17);
			this.cbUnderline.TabIndex = 15;
			this.cbUnderline.Text = "Underline";
			this.cbUnderline.UseVisualStyleBackColor = true;
			this.cbUnderline.CheckedChanged += new System.EventHandler(this.cbUnderline_CheckedChanged);
			// 
			// cbStrike
			// 
			this.cbStrike.AutoSize = true;
			this.cbStrike.Location = new System.Drawing.Point(13, 19);
			this.cbStrike.Name = "cbStrike";
			this.cbStrike.Size = new System.Drawing.Size(89, 17);
			this.cbStrike.TabIndex = 0;
			this.cbStrike.Text = "Strikethrough";
			this.cbStrike.UseVisualStyleBackColor = true;
			this.cbStrike.CheckedChanged += new System.EventHandler(this.cbStrike_CheckedChanged);
			// 
			// txtPreview
			// 
			this.txtPreview.Location = new System.Drawing.Point(67, 107);
			this.txtPreview.Name = "txtPreview";
			this.txtPreview.Size = new System.Drawing.Size(232, 20);
			this.txtPreview.TabIndex = 17;
			this.txtPreview.Text = "VaBbYyZz";
			this.txtPreview.TextChanged += new System.EventHandler(this.txtPreview_TextChanged);
			// 
			// lblPreview
			// 
			this.lblPreview.AutoSize = true;
			this.lblPreview.Location = new System.Drawing.Point(12, 111);
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.Size = new System.Drawing.Size(48, 13);
			this.lblPreview.TabIndex = 16;
			this.lblPreview.Text = "Preview:";
			// 
			// cmbWidth
			// 
			this.cmbWidth.FormattingEnabled = true;
			this.cmbWidth.Location = new System.Drawing.Point(196, 73);
			this.cmbWidth.Name = "cmbWidth";
			this.cmbWidth.Size = new System.Drawing.Size(103, 21);
			this.cmbWidth.TabIndex = 15;
			this.cmbWidth.SelectedIndexChanged += new System.EventHandler(this.cmbWidth_SelectedIndexChanged);
			this.cmbWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbWidth_KeyPress);
			this.cmbWidth.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbWidth_KeyUp);
			// 
			// lblWidth
			// 
			this.lblWidth.AutoSize = true;
			this.lblWidth.Location = new System.Drawing.Point(196, 57);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(103, 13);
			this.lblWidth.TabIndex = 14;
			this.lblWidth.Text = "Width:                   %";
			// 
			// cmbUnits
			// 
			this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUnits.FormattingEnabled = true;
			this.cmbUnits.Location = new System.Drawing.Point(106, 73);
			this.cmbUnits.Name = "cmbUnits";
			this.cmbUnits.Size = new System.Drawing.Size(80, 21);
			this.cmbUnits.TabIndex = 13;
			this.cmbUnits.SelectedIndexChanged += new System.EventHandler(this.cmbUnits_SelectedIndexChanged);
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.Location = new System.Drawing.Point(103, 57);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(34, 13);
			this.lblUnits.TabIndex = 12;
			this.lblUnits.Text = "Units:";
			// 
			// cmbSize
			// 
			this.cmbSize.FormattingEnabled = true;
			this.cmbSize.Location = new System.Drawing.Point(14, 73);
			this.cmbSize.MaxLength = 5;
			this.cmbSize.Name = "cmbSize";
			this.cmbSize.Size = new System.Drawing.Size(81, 21);
			this.cmbSize.TabIndex = 11;
			this.cmbSize.SelectedIndexChanged += new System.EventHandler(this.cmbSize_SelectedIndexChanged);
			this.cmbSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSize_KeyPress);
			this.cmbSize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbSize_KeyUp);
			this.cmbSize.GotFocus += new System.EventHandler(this.cmbSize_GotFocus);
			// 
			// lblSize
			// 
			this.lblSize.AutoSize = true;
			this.lblSize.Location = new System.Drawing.Point(12, 57);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(30, 13);
			this.lblSize.TabIndex = 10;
			this.lblSize.Text = "Size:";
			// 
			// cmbStyle
			// 
			this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStyle.FormattingEnabled = true;
			this.cmbStyle.Location = new System.Drawing.Point(317, 28);
			this.cmbStyle.Name = "cmbStyle";
			this.cmbStyle.Size = new System.Drawing.Size(167, 21);
			this.cmbStyle.TabIndex = 7;
			this.cmbStyle.SelectedIndexChanged += new System.EventHandler(this.cmbStyle_SelectedIndexChanged);
			// 
			// lblStyle
			// 
			this.lblStyle.AutoSize = true;
			this.lblStyle.Location = new System.Drawing.Point(314, 12);
			this.lblStyle.Name = "lblStyle";
			this.lblStyle.Size = new System.Drawing.Size(33, 13);
			this.lblStyle.TabIndex = 6;
			this.lblStyle.Text = "Style:";
			// 
			// cmbFont
			// 
			this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFont.FormattingEnabled = true;
			this.cmbFont.Location = new System.Drawing.Point(14, 28);
			this.cmbFont.Name = "cmbFont";
			this.cmbFont.Size = new System.Drawing.Size(285, 21);
			this.cmbFont.TabIndex = 5;
			this.cmbFont.SelectedIndexChanged += new System.EventHandler(this.cmbFont_SelectedIndexChanged);
			// 
			// lblFont
			// 
			this.lblFont.AutoSize = true;
			this.lblFont.Location = new System.Drawing.Point(11, 12);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(31, 13);
			this.lblFont.TabIndex = 4;
			this.lblFont.Text = "Font:";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(362, 437);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 24);
			this.btnOK.TabIndex = 27;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// DlgCreateFont
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(533, 473);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnAddFont);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgCreateFont";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create Bitmap Font";
			this.tabControl.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.grpBitmap.ResumeLayout(false);
			this.grpBitmap.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.grpEffects.ResumeLayout(false);
			this.grpEffects.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
