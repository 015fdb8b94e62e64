/*
 * Shows the printer's fonts as a list built from the device's user-configuration resource
 * collection, with list-level and per-font tools to import, create, print, remove, convert and
 * export fonts. The constructor adds one FontSSItem per Font resource that is not marked for
 * printer removal. Each item keeps a back reference to the subsystem and forwards its context-menu
 * actions to the subsystem's private methods. Edits to the shared resource collection are
 * bracketed by BeginBatchUpdate and EndBatchUpdate, then committed with _device.Accept(). Font
 * sets move as tagged text files that StoreFontSet writes and AddFontSet reads back.
 */
using Quabedor.PrireVex.Core.Configuration.Resource;
using Quabedor.PrireVex.Core.Device;
using Quabedor.Shared;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Quabedor.PrireVex.Core.UserInterface
{
	public class FontSubsystem : List
	{
		/// <summary>
		/// One list entry per font; it holds the Font resource so every tool acts on that exact
		/// object.
		/// </summary>
		public class FontSSItem : ListItem
		{
			private Icons _icons;

			private Font _relatedItem;

			private FontSubsystem _subsystem;

			public override Icons Icons => _icons;

			/// <summary>
			/// The Location column shows the font's Description, and each of the four tools calls
			/// back into the owning subsystem with this item's font.
			/// </summary>
			public FontSSItem(Font font, FontSubsystem subsystem)
				: base(font.Name, font.Text, font.Description)
			{
				_subsystem = subsystem;
				_relatedItem = font;
				ItemHeaders = new ItemHeaders(new string[1] { "Location" });
				AddValue("Location", base.Description);
				_icons = IconStore.FontIcons;
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("FontProperties", "Properties", "Font properties.", ContextMenu_FontProperties));
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("RemoveFont", "Remove font", "Remove current Font.", ContextMenu_RemoveFont));
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("SaveFont", "Save converted font...", "Save converted font.", ContextMenu_SaveFont));
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("StoreFontSet", "Store font set...", "Save font set.", ContextMenu_StoreFontSet));
			}

			public void ContextMenu_RemoveFont(object sender)
			{
				_subsystem.RemoveFont(_relatedItem);
			}

			public void ContextMenu_FontProperties(object sender)
			{
				_subsystem.FontProperties(_relatedItem);
			}

			public void ContextMenu_SaveFont(object sender)
			{
				_subsystem.SaveFont(_relatedItem);
			}

			public void ContextMenu_StoreFontSet(object sender)
			{
				// The sender is cast straight to an ArrayList, so this tool works only when it is
				// invoked with a list of font names; any other sender throws InvalidCastException
				// here.
				_subsystem.StoreFontSet((System.Collections.ArrayList)sender);
			}
		}

		private Icons _icons;

		private ResourceCol _resources;

		private DALDEBEXDevice _device;

		public override Icons Icons => _icons;

		/// <summary>
		/// The device must be a DALDEBEXDevice, or the cast throws InvalidCastException. Within
		/// this class, BuildList runs only here.
		/// </summary>
		public FontSubsystem(IDevice device)
			: base("fonts", "Fonts", "Printer fonts")
		{
			_device = (DALDEBEXDevice)device;
			ItemHeaders = new ItemHeaders(new string[1] { "Location" });
			AddValue("Name", base.Text);
			AddValue("Location", base.Description);
			_icons = IconStore.FontsIcons;
			// _resources is the collection that _device.UserConfig.Resources held at construction,
			// which is why batch markers on _resources bracket the edits made through
			// UserConfig.Resources below.
			_resources = ((DALDEBEXDevice)device).UserConfig.Resources;
			BuildList(_resources);
			Sort();
			AddUiElement(new Quabedor.Fingerprint.Core.Tool("AddFontSet", "Add font set...", "Add font set.", ContextMenu_AddFontSet));
			AddUiElement(new Quabedor.Fingerprint.Core.Tool("CreateBitmapFont", "Create bitmap font...", "Create bitmap font.", ContextMenu_CreateBitmapFont));
			// Print and remove-all talk to a live printer, so they are offered only when the
			// device is not disconnected.
			if (_device.ConnectionInfo.CommType != CommType.Disconnected)
			{
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("PrintFonts", "Print fonts", "Print fonts in printer", ContextMenu_PrintFonts));
				AddUiElement(new Quabedor.Fingerprint.Core.Tool("RemoveAllFonts", "Remove all fonts", "Remove all fonts in printer", ContextMenu_RemoveAllFonts));
			}
		}

		private void BuildList(ResourceCol resources)
		{
			foreach (ResourceBase resource in resources)
			{
				// Fonts flagged RemoveFromPrinter are the entries RemoveFont leaves behind, and
				// they are kept out of the list.
				if (resource is Font && !resource.RemoveFromPrinter)
				{
					FontSSItem iUiElement = new FontSSItem((Font)resource, this);
					AddUiElement(iUiElement);
				}
			}
		}

		private void Sort()
		{
		}

		public void ContextMenu_AddFontSet(object sender)
		{
			AddFontSet(base.Name);
		}

		public void ContextMenu_CreateBitmapFont(object sender)
		{
			CreateBitmapFont();
		}

		public void ContextMenu_PrintFonts(object sender)
		{
			PrintFonts();
		}

		public void ContextMenu_RemoveAllFonts(object sender)
		{
			RemoveAllFonts();
		}

		/// <summary>
		/// Reads a font set file and adds each font in it as a Host font, replacing any Font that
		/// has the same name-derived ID. A parse exception, such as an empty capture for a missing
		/// numeric tag failing Convert.ToInt32, lands in the catch and shows the invalid-file
		/// message. Fonts added before that point stay in the collection, and Accept is not
		/// reached.
		/// </summary>
		private void AddFontSet(string folderPath)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			try
			{
				openFileDialog.InitialDirectory = "c:\\";
				openFileDialog.Filter = "Font set files (*.ifg)|*.ifg|All files (*.*)|*.*";
				openFileDialog.FilterIndex = 1;
				openFileDialog.RestoreDirectory = true;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					string fileName = openFileDialog.FileName;
					if (!System.IO.File.Exists(fileName))
					{
						return;
					}
					StreamReader streamReader = new StreamReader(fileName);
					string text = streamReader.ReadToEnd();
					streamReader.Close();
					int num = text.IndexOf("</FontsCount>");
					if (num == -1)
					{
						MessageBox.Show("Invaid font set file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// The count sits between the 12-character opening <FontsCount> tag, which must
					// start the file, and the closing tag. For "<FontsCount>3</FontsCount>", num
					// is 13 and Substring(12, 1) gives "3". The next line skips the 13-character
					// closing tag.
					int num2 = Convert.ToInt32(text.Substring(12, num - 12));
					text = text.Substring(num + 13);
					string input = string.Empty;
					string value = string.Empty;
					string text2 = string.Empty;
					string text3 = string.Empty;
					string text4 = string.Empty;
					string text5 = string.Empty;
					int[] array = null;
					int[] array2 = null;
					// Each pass cuts one font block off the front of text. If the file has fewer
					// blocks than the count, IndexOf returns -1 and Substring throws, which ends
					// in the catch.
					for (int i = 0; i < num2; i++)
					{
						string value2 = string.Empty;
						num = text.IndexOf("</Font>");
						// Stopping one character before </Font> drops the line break that precedes
						// the tag.
						value2 = text.Substring(0, num - 1);
						Match match = Regex.Match(value2, "<Font>(?<font>[^\\r\\n]*)");
						input = match.Groups["font"].Value;
						// This pattern captures everything up to the closing tag, so the whole
						// device font name is kept.
						match = Regex.Match(value2, "<DeviceFontName>(?<fontName>[^<]*)");
						value = match.Groups["fontName"].Value;
						// A block with no selected font is reported and skipped, but text still
						// advances past it at the end of the pass.
						if (input.Trim() == "")
						{
							MessageBox.Show("Font \"" + value + "\" in font set file has not enough information, can not be added.", "Message", MessageBoxButtons.OK);
						}
						else
						{
							match = Regex.Match(value2, "<Size>(?<size>\\d+)");
							int size = Convert.ToInt32(match.Groups["size"].Value);
							match = Regex.Match(value2, "<Height>(?<height>\\d+)");
							int height = Convert.ToInt32(match.Groups["height"].Value);
							match = Regex.Match(value2, "<Width>(?<width>\\d+)");
							int width = Convert.ToInt32(match.Groups["width"].Value);
							// Style, StrikeOut, UnderLine and Rotation capture a single digit, so
							// only the first digit of each stored value is read.
							match = Regex.Match(value2, "<Style>(?<style>\\d)");
							int style = Convert.ToInt32(match.Groups["style"].Value);
							match = Regex.Match(value2, "<StrikeOut>(?<strikeOut>\\d)");
							int strikeOut = Convert.ToInt32(match.Groups["strikeOut"].Value);
							match = Regex.Match(value2, "<UnderLine>(?<underLine>\\d)");
							int underLine = Convert.ToInt32(match.Groups["underLine"].Value);
							match = Regex.Match(value2, "<Rotation>(?<rotation>\\d)");
							int rotation = Convert.ToInt32(match.Groups["rotation"].Value);
							// Captures a word, optional spaces and an optional parenthesised
							// range, for example "Latin (A-Z)".
							match = Regex.Match(value2, "<OutputRange>(?<outputRange>\\w*\\s*\\(*\\w*\\-*\\w*\\)*)");
							text2 = match.Groups["outputRange"].Value;
							match = Regex.Match(value2, "<CharacterNumber>(?<charNumber>\\d+)");
							int charNumber = Convert.ToInt32(match.Groups["charNumber"].Value);
							match = Regex.Match(value2, "<PrinterFontWidth>(?<printerFontWidth>\\d+)");
							int printerFontWidth = Convert.ToInt32(match.Groups["printerFontWidth"].Value);
							// Captures word characters with an optional dot between them, for
							// example "12.5".
							match = Regex.Match(value2, "<RequiredMemory>(?<requiredMemory>\\w*\\.*\\w*)");
							text5 = match.Groups["requiredMemory"].Value;
							// The character class accepts word characters, whitespace and '*', so
							// the capture runs over the space-separated number list up to the
							// closing tag.
							match = Regex.Match(value2, "<UnicodeIndexes>(?<unicodeIndexes>[\\w*\\s*\\w*]*)");
							text3 = match.Groups["unicodeIndexes"].Value;
							match = Regex.Match(value2, "<MapCodes>(?<mapCodes>[\\w*\\s*\\w*]*)");
							text4 = match.Groups["mapCodes"].Value;
							char[] separator = new char[1]
							{
								' '
							};
							string value3 = text3;
							char[] separator2 = separator;
							// Empty entries are dropped, so an empty list yields an empty array.
							string[] array3 = value3.Split(separator2, StringSplitOptions.RemoveEmptyEntries);
							// Each list entry must parse as an integer; a non-numeric entry throws
							// and aborts the import.
							int length = array3.GetLength(0);
							array = new int[length];
							int j;
							for (j = 0; j < length; j++)
							{
								array[j] = Convert.ToInt32(array3[j]);
							}
							char[] separator3 = new char[1]
							{
								' '
							};
							string value4 = text4;
							separator2 = separator3;
							array3 = value4.Split(separator2, StringSplitOptions.RemoveEmptyEntries);
							length = array3.GetLength(0);
							array2 = new int[length];
							for (j = 0; j < length; j++)
							{
								array2[j] = Convert.ToInt32(array3[j]);
							}
							// Resources are looked up by the string form of the name's hash code.
							// An existing Font under that ID is removed first, so the imported
							// font replaces it.
							if (_device.UserConfig.Resources.ExistsByID(value.GetHashCode().ToString()))
							{
								ResourceBase item = _device.UserConfig.Resources.GetItem(value.GetHashCode().ToString());
								if (item is Font)
								{
									_resources.BeginBatchUpdate();
									_device.UserConfig.Resources.RemoveByID(item.GetID());
									_resources.EndBatchUpdate();
								}
							}
							Font font = new Font(value, size, "Host", input, height, width, style, strikeOut, underLine, rotation, text2, array, array2, text5, charNumber, printerFontWidth);
							_resources.AddFont(font);
						}
						// Skips the 7-character </Font> tag to reach the next block.
						text = text.Substring(num + 7);
					}
					// All imported fonts are committed with one Accept after the loop.
					_device.Accept();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Invaid font set file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// The dialog is disposed on every path, including the early returns.
				openFileDialog.Dispose();
			}
		}

		/// <summary>
		/// The dialog is handed to the device's OnShowForm for display and is disposed as soon as
		/// that call returns.
		/// </summary>
		private void CreateBitmapFont()
		{
			DlgCreateFont form = new DlgCreateFont(_device, _resources);
			ShowFormEventArgs e = new ShowFormEventArgs(form);
			_device.OnShowForm(this, e);
			form.Dispose();
		}

		private void PrintFonts()
		{
			_device.GetPrinterObj().PrintFonts();
		}

		/// <summary>
		/// Only after the user confirms are fonts cleared, on the printer first and then in the
		/// resource collection, before the change is committed.
		/// </summary>
		private void RemoveAllFonts()
		{
			if (MessageBox.Show("All soft fonts in the printer will be deleted.\r\n\r\nDo you want to continue?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				_device.GetPrinterObj().RemoveAllFonts();
				_resources.BeginBatchUpdate();
				_device.UserConfig.Resources.RemoveAllFonts();
				_resources.EndBatchUpdate();
				_device.Accept();
			}
		}

		/// <summary>
		/// If the printer also holds the font, a size-0 "Printer" entry flagged RemoveFromPrinter
		/// is added after the resource is deleted, so the removal stays recorded while BuildList
		/// hides the entry.
		/// </summary>
		private void RemoveFont(Font font)
		{
			_resources.BeginBatchUpdate();
			_device.UserConfig.Resources.RemoveByID(font.GetID());
			if (font.HavePrinterSideInfo)
			{
				Font font2 = new Font(font.Name, 0, "Printer");
				font2.RemoveFromPrinter = true;
				_device.UserConfig.Resources.Add(font2);
			}
			_resources.EndBatchUpdate();
			_device.Accept();
		}

		/// <summary>
		/// Shows the font's property dialog the same way as CreateBitmapFont and disposes it when
		/// OnShowForm returns.
		/// </summary>
		private void FontProperties(Font font)
		{
			FontPropertyDlg form = new FontPropertyDlg(font);
			ShowFormEventArgs e = new ShowFormEventArgs(form);
			_device.OnShowForm(this, e);
			form.Dispose();
		}

		private void SaveFont(Font font)
		{
			try
			{
				// Conversion is refused only when all three values are empty or zero; a font that
				// lacks just one of them still goes to the converter.
				if (font.SelectedFont == "" && font.Size == 0 && font.Width == 0)
				{
					MessageBox.Show("Selected font does not have enough information to do conversion", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = "Font files (*.prn)|*.prn|All files (*.*)|*.*";
				saveFileDialog.CheckPathExists = true;
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					string text = saveFileDialog.FileName;
					// The extension is added only when ".prn" appears nowhere in the name, so
					// "label" becomes "label.prn" while "label.prn.bak" is kept as it is.
					if (text.LastIndexOf(".prn") == -1)
					{
						text += ".prn";
					}
					if (System.IO.File.Exists(text))
					{
						// Clearing the attributes lets an existing read-only file be overwritten.
						System.IO.File.SetAttributes(text, FileAttributes.Normal);
					}
					FontConvert fontConvert = new FontConvert();
					fontConvert.TrueTypeFont = font.SelectedFont;
					fontConvert.PrinterFontName = font.Name;
					// The converter's Height comes from the font's Size, not from its Height
					// property.
					fontConvert.Height = font.Size;
					fontConvert.Width = font.Width;
					fontConvert.Style = font.Style;
					// Integer flags become booleans, and any nonzero value counts as on.
					fontConvert.Strikeout = ((font.StrikeOut != 0) ? true : false);
					fontConvert.Underline = ((font.UnderLine != 0) ? true : false);
					fontConvert.Rotation = ((font.Rotation != 0) ? true : false);
					fontConvert.UnicodeIndexes = font.UnicodeIndexes;
					fontConvert.MapCodes = font.MapCodes;
					try
					{
						fontConvert.CreateFontFile(text);
					}
					finally
					{
						fontConvert.Dispose();
					}
					fontConvert = null;
				}
			}
			catch (Exception ex)
			{
				// Errors from the dialog or from the converter show the full exception text.
				MessageBox.Show("Save font error - " + ex, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Writes the Font resources whose names appear in fonts to a tagged text file in the
		/// format AddFontSet reads. Fonts are written in collection order, not in the order of the
		/// names, and an empty list returns before any dialog opens.
		/// </summary>
		private void StoreFontSet(System.Collections.ArrayList fonts)
		{
			if (fonts.Count < 1)
			{
				return;
			}
			try
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = "Font set files (*.ifg)|*.ifg|All files (*.*)|*.*";
				saveFileDialog.CheckPathExists = true;
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					string text = saveFileDialog.FileName;
					if (text.LastIndexOf(".ifg") == -1)
					{
						text += ".ifg";
					}
					if (System.IO.File.Exists(text))
					{
						System.IO.File.SetAttributes(text, FileAttributes.Normal);
					}
					StreamWriter streamWriter = new StreamWriter(text);
					string text2 = string.Empty;
					// The header count is the number of names passed in, and it is fixed before
					// any font is matched.
					text2 = "<FontsCount>" + Convert.ToString(fonts.Count) + "</FontsCount>\r\n";
					string[] array = new string[fonts.Count];
					int num = 0;
					System.Collections.IEnumerator enumerator = _resources.GetEnumerator();
					try
					{
						while (enumerator.MoveNext())
						{
							ResourceBase current = (ResourceBase)enumerator.Current;
							if (!(current is Font))
							{
								continue;
							}
							Font font = (Font)current;
							string text3 = string.Empty;
							// Each element is cast to string, so a non-string entry throws
							// InvalidCastException. Names are compared with font.Name by ordinal
							// equality, and the first match marks the font for output.
							foreach (string item in fonts)
							{
								if (item == font.Name)
								{
									text3 = item;
									break;
								}
							}
							if (text3.Length != 0)
							{
								array[num] = text3;
								// The Font tag is not closed on its line; the importer reads the
								// selected font as the rest of that line.
								text2 = text2 + "<Font>" + font.SelectedFont + "\r\n";
								text2 = text2 + "<DeviceFontName>" + font.Name + "</DeviceFontName>\r\n";
								text2 = text2 + "<Size>" + font.Size + "</Size>\r\n";
								text2 = text2 + "<Height>" + font.Height + "</Height>\r\n";
								text2 = text2 + "<Width>" + font.Width + "</Width>\r\n";
								text2 = text2 + "<Style>" + font.Style + "</Style>\r\n";
								text2 = text2 + "<StrikeOut>" + font.StrikeOut + "</StrikeOut>\r\n";
								text2 = text2 + "<UnderLine>" + font.UnderLine + "</UnderLine>\r\n";
								text2 = text2 + "<Rotation>" + font.Rotation + "</Rotation>\r\n";
								text2 = text2 + "<OutputRange>" + font.OutputRange + "</OutputRange>\r\n";
								text2 = text2 + "<CharacterNumber>" + font.CharNumber + "</CharacterNumber>\r\n";
								text2 = text2 + "<PrinterFontWidth>" + font.PrinterFontWidth + "</PrinterFontWidth>\r\n";
								string text4 = string.Empty;
								// Index and map-code lists are written separated by spaces with
								// the trailing space trimmed, for example "65 66 67", which
								// matches the importer's split on spaces.
								for (int i = 0; i < font.UnicodeIndexes.GetLength(0); i++)
								{
									text4 = text4 + font.UnicodeIndexes[i] + " ";
								}
								text4 = text4.TrimEnd();
								string text5 = string.Empty;
								for (int i = 0; i < font.MapCodes.GetLength(0); i++)
								{
									text5 = text5 + font.MapCodes[i] + " ";
								}
								text5 = text5.TrimEnd();
								text2 = text2 + "<UnicodeIndexes>" + text4 + "</UnicodeIndexes>\r\n";
								text2 = text2 + "<MapCodes>" + text5 + "</MapCodes>\r\n";
								text2 = text2 + "<RequiredMemory>" + font.RequiredMemory + "</RequiredMemory>\r\n";
								text2 += "</Font>\r\n";
								num++;
							}
						}
					}
					finally
					{
						// The enumerator is disposed if it implements IDisposable, as a foreach
						// loop would do.
						IDisposable disposable = enumerator as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
					// The whole file is built in memory and written in a single call.
					streamWriter.Write(text2);
					streamWriter.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Store font set error - " + ex, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
