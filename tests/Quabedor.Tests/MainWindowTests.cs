using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quabedor.MainGUI;
using Quabedor.DeviceSystem;
using Quabedor.Shared;
using Xunit;

namespace Quabedor.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// The program's data folder shared by the starts of one test. Each start is a method of
		/// its own, so that InProgram runs only its body in the new process.
		/// </summary>
		private readonly string home = InProgram.NewHome();

		[Fact]
		public void SavedDevicesAndGroupsComeBackAsTheKindTheyWere()
		{
			SaveAFingerprintAndAnHcdPrinterInAGroup();
			TheyComeBack();
		}

		public void SaveAFingerprintAndAnHcdPrinterInAGroup()
		{
			InProgram.Run(() =>
			{
				MainForm form = Start();
				Quabedor.Application.Instance.DeviceSystem.AddGroup((DeviceGroupNode)Quabedor.Application.Instance.DeviceSystem.DeviceNodes[0], "Office");
				AddDevice(new Quabedor.Fensanor.FP860.Device.PF2iInfo());
				Quabedor.HCD.Core.Device.DeviceInfo hcd = new Quabedor.HCD.Core.Device.DeviceInfo();
				hcd.Model = "PM43";
				hcd.Firmware = "Fingerprint 10.0";
				AddDevice(hcd);
				// A firmware that no plug-in names exactly: the printer is added as an alias of the
				// nearest (as the add-printer wizard does), and read once.
				Quabedor.StandIn.Printer.StandInPrinter pd42 = new Quabedor.StandIn.Printer.StandInPrinter(Quabedor.StandIn.Printer.PrinterOptions.Parse(new[] { "--model", "PD42", "--language", "daldebex", "--address", "127.0.0.46", "--snmp-port", "0", "--ftp-port", "0" }));
				pd42.Start();
				AddDevice(Quabedor.DeviceInfoCollector.AliasFactory.CreateAlias("DaldeBex 10.6.1", "EasyCoder PD42", Quabedor.Application.Instance.SupportedDevices), new NetworkInfo("127.0.0.46", 9100));
				Until(() => Directory.GetFiles(Quabedor.Application.Instance.Settings.DevicesWorkingDirectory, "deviceData.xml", SearchOption.AllDirectories).Any(f => File.ReadAllText(f).Contains("127.0.0.46")));
				pd42.Stop();
				Stop(form);
			}, home);
		}

		public void TheyComeBack()
		{
			InProgram.Run(() =>
			{
				MainForm form = Start();
				TreeView tree = Tree(form);
				Assert.Equal(new[] { "Printers", "  Office", "    PF2i (offline)", "     (offline)", "    PD42" }, Lines(tree.Nodes));
				// The alias is made again, on the connection it was read over (Apply is offered for a connected printer).
				tree.SelectedNode = Node(tree, "PD42");
				Assert.Contains("Apply", DeviceMenu(form).Cast<ToolStripItem>().Select(i => i.Text));
				// Each with its own kind's lists: the Fingerprint printer's files, the HCD printer's settings.
				tree.SelectedNode = Node(tree, "PF2i (offline)");
				Assert.Equal(new[] { "Files", "Fonts", "Images" }, tree.SelectedNode.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
				tree.SelectedNode = Node(tree, " (offline)");
				Assert.Contains(Text("MainPage_TreeList_Configuration"), tree.SelectedNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Stop(form);
			}, home);
		}

		[Fact]
		public void GroupsAndDevicesAreRenamedMovedAndRemovedAndStaySo()
		{
			EditTheTree();
			TheEditsAreBackAndTheNameIsReset();
			TheResetNameIsBack();
		}

		public void EditTheTree()
		{
			InProgram.Run(() =>
			{
				MainForm form = Start();
				TreeView tree = Tree(form);
				TreeNode root = tree.Nodes[0];
				tree.SelectedNode = root;
				AddDevice(new Quabedor.Fensanor.FP860.Device.PF2iInfo());
				AddDevice(new Quabedor.Fensanor.FP860.Device.PF4iInfo());
				AddDevice(new Quabedor.Fensanor.FP860.Device.PM4iInfo());

				// Two groups from the root's menu, named in the tree; the second is removed again.
				foreach (string name in new[] { "Office", "Spare" })
				{
					Click(RightClick(form, root), Text("MainPage_Menu_AddGroup"));
					EditLabel(tree, name);
				}
				Answer("OK");
				Click(RightClick(form, Node(tree, "Spare")), Text("MainPage_Menu_RemoveGroup"));
				Assert.Null(Node(tree, "Spare"));

				// A device renamed from the Device menu, then cut and pasted into the group.
				tree.SelectedNode = Node(tree, "PF2i (offline)");
				Click(DeviceMenu(form), Text("MainPage_Menu_Rename"));
				EditLabel(tree, "Front desk");
				form.ActiveControl = TreeControl(form);
				Click(Menu(form, "popEdit"), Text("MainPage_Menu_Cut"));
				tree.SelectedNode = Node(tree, "Office");
				Click(Menu(form, "popEdit"), Text("MainPage_Menu_Paste"));

				// Another dragged onto the group.
				tree.SelectedNode = Node(tree, "PF4i (offline)");
				DragOnto(tree, Dragged(Node(tree, "PF4i (offline)")), Node(tree, "Office"));

				// A third removed, once the code's question is answered.
				tree.SelectedNode = Node(tree, "PM4i (offline)");
				Answer("OK");
				Click(DeviceMenu(form), "Remove");
				Assert.Null(Node(tree, "PM4i (offline)"));
				// The next question closed by its title bar keeps the device.
				tree.SelectedNode = Node(tree, "PF4i (offline)");
				OnDialog(dialog => dialog.Close());
				Click(DeviceMenu(form), "Remove");
				Assert.NotNull(Node(tree, "PF4i (offline)"));
				Stop(form);
			}, home);
		}

		public void TheEditsAreBackAndTheNameIsReset()
		{
			InProgram.Run(() =>
			{
				MainForm form = Start();
				TreeView tree = Tree(form);
				Assert.Equal(new[] { "Printers", "  Office", "    Front desk", "    PF4i (offline)" }, Lines(tree.Nodes));
				tree.SelectedNode = Node(tree, "Front desk");
				Click(DeviceMenu(form), "Reset Name");
				Assert.NotNull(Node(tree, "PF2i (offline)"));
				Stop(form);
			}, home);
		}

		public void TheResetNameIsBack()
		{
			InProgram.Run(() =>
			{
				MainForm form = Start();
				Assert.Equal(new[] { "Printers", "  Office", "    PF2i (offline)", "    PF4i (offline)" }, Lines(Tree(form).Nodes));
				Stop(form);
			}, home);
		}

		/// <summary>
		/// A Fingerprint printer (a plug-in device): its own tools are on the Device menu and the
		/// device toolbar, and a tool's window is shown through ShowForm, owned by the main window.
		/// </summary>
		[Fact]
		public void AFingerprintPrintersToolsAreOnTheDeviceMenuAndToolbar()
		{
			InProgram.Run(() =>
			{
				Quabedor.StandIn.Printer.StandInPrinter printer = new Quabedor.StandIn.Printer.StandInPrinter(Quabedor.StandIn.Printer.PrinterOptions.Parse(new[] { "--model", "PF2i", "--address", "127.0.0.41", "--snmp-port", "0", "--ftp-port", "0" }));
				printer.Start();
				try
				{
					MainForm form = Start();
					Quabedor.Device device = AddDevice(new Quabedor.Fensanor.FP860.Device.PF2iInfo(), new NetworkInfo("127.0.0.41", 9100));
					// The first read ends first: its progress window would cover the wizard, and with the
					// printer gone at the end it would hold the program open.
					TestProgram.Join(TestProgram.Inner(device));
					string[] tools = { "Apply", "Refresh", "Print Quality Wizard", "Factory Default Wizard", "Firmware Upgrade Wizard" };
					Assert.Equal(tools, DeviceMenu(form).Cast<ToolStripItem>().Take(5).Select(i => i.Text).ToArray());
					ToolStrip bar = Descendants(form).OfType<ToolStrip>().Single(t => t.Name == "DeviceTools");
					Assert.Equal(tools, bar.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());

					Form shown = null, owner = null;
					OnDialog(f => { shown = f; owner = f.Owner; f.Close(); });
					Click(bar.Items, "Factory Default Wizard");
					Assert.IsType<Quabedor.FactoryDefaultWizard.MyWizardForm>(shown);
					Assert.Same(form, owner);
					Stop(form);
				}
				finally
				{
					printer.Stop();
				}
			});
		}

		/// <summary>
		/// A plug-in printer selected in the tree lists its subsystems in the list view; a double
		/// click on one opens its dialog through the subsystem's first tool.
		/// </summary>
		[Fact]
		public void APlugInPrintersSubsystemsAreListedAndOpenTheirDialogs()
		{
			InProgram.Run(() =>
			{
				MainForm form = Start();
				AddDevice(new Quabedor.Delta.DALDEBEX1060.Device.PD42Info());
				TreeView tree = Tree(form);
				tree.SelectedNode = All(tree.Nodes).Single(n => n.GetType().Name == "DeviceTreeNode");
				ListView list = Descendants(form).OfType<QuabedorListview>().Single().Controls.OfType<ListView>().Single();
				Assert.True(list.Visible);
				Assert.Equal(new[] { "Media", "Serial Communications" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());

				Form shown = null;
				OnDialog(f => { shown = f; f.Close(); });
				System.Drawing.Rectangle item = list.Items[0].Bounds;
				Invoke(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, item.X + 2, item.Y + 2, 0));
				Invoke(list, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal("MediaSubsystemDlg", shown.GetType().Name);
				Stop(form);
			});
		}

		/// <summary>
		/// A printer selected in the list view is not removed by a key other than Delete: the period,
		/// whose key code holds Delete's bits, asks nothing and leaves it.
		/// </summary>
		[Fact]
		public void APrinterInTheListIsKeptWhenAKeyOtherThanDeleteIsPressed()
		{
			InProgram.Run(() =>
			{
				MainForm form = Start();
				AddDevice(new Quabedor.Fensanor.FP860.Device.PF2iInfo());
				TreeView tree = Tree(form);
				tree.SelectedNode = tree.Nodes[0];
				ListView list = Descendants(form).OfType<QuabedorListview>().Single().Controls.OfType<ListView>().Single();
				list.Items[0].Selected = true;
				Timer yes = Answer("Yes");
				Invoke(list, "OnKeyDown", new KeyEventArgs(Keys.OemPeriod));
				System.Windows.Forms.Application.DoEvents();
				yes.Stop();
				Assert.Equal(new[] { "Printers", "  PF2i (offline)" }, Lines(tree.Nodes));
				Stop(form);
			});
		}

		/// <summary>
		/// An HCD printer's settings tree: an edit saved and applied from the Device menu reaches the
		/// printer.
		/// </summary>
		[Fact]
		public void AnHcdSettingIsEditedSavedAndApplied()
		{
			InProgram.Run(() =>
			{
				Quabedor.StandIn.Printer.StandInPrinter printer = new Quabedor.StandIn.Printer.StandInPrinter(Quabedor.StandIn.Printer.PrinterOptions.Parse(new[] { "--model", "PM43", "--address", "127.0.0.42", "--hcd-port", "9300", "--hcd-firmware", "Fingerprint 10.0", "--raw-port", "0", "--snmp-port", "0", "--ftp-port", "0" }));
				printer.Start();
				try
				{
					MainForm form = Start();
					TreeView tree = Tree(form);
					Quabedor.Device device = AddHcd(printer);
					tree.SelectedNode = Node(tree, "Configuration");
					Quabedor.CustomTreeView.CustomTreeView settings = Descendants(form.panel2).OfType<Quabedor.CustomTreeView.CustomTreeView>().Single();

					EditSetting(settings, "System Name", "Dock 7");
					Descendants(form.panel2).OfType<Button>().Single(b => b.Text == Text("DlgSave_Button_Save")).PerformClick();
					Click(DeviceMenu(form), "Apply");
					Until(() => printer.PrinterName == "Dock 7");

					EditSetting(settings, "System Name", "Dock 8");
					Descendants(form.panel2).OfType<Button>().Single(b => b.Text == Text("Dialog_Button_Cancel")).PerformClick();
					Assert.Contains("System Name = Dock 7", All(settings.Nodes).Select(n => n.Text));

					// Enter on the tree while the clicked setting's box is open (a click gives it no focus)
					// opens the box again on the same value.
					TreeNode name = All(settings.Nodes).First(n => n.Text.StartsWith("System Name ="));
					settings.SelectedNode = name;
					Invoke(settings, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(name, MouseButtons.Left, 1, name.Bounds.X + 2, name.Bounds.Y + 2));
					Invoke(settings, "OnKeyDown", new KeyEventArgs(Keys.Return));
					Assert.Equal("Dock 7", Descendants(settings).OfType<TextBox>().Single().Text);
					settings.HideTextBox();
					Assert.Contains("System Name = Dock 7", All(settings.Nodes).Select(n => n.Text));
					Stop(form);
				}
				finally
				{
					printer.Stop();
				}
			});
		}

		/// <summary>
		/// The connection view switches an HCD printer from Ethernet to its serial port (COM1 here)
		/// and back, each confirmed by the code's message.
		/// </summary>
		[Fact]
		public void AnHcdPrintersConnectionIsSwitchedToSerialAndBack()
		{
			InProgram.Run(() =>
			{
				string link = Path.Combine(Path.GetTempPath(), "main-com1-" + Guid.NewGuid().ToString("N"));
				Quabedor.StandIn.Printer.StandInPrinter printer = new Quabedor.StandIn.Printer.StandInPrinter(Quabedor.StandIn.Printer.PrinterOptions.Parse(new[] { "--model", "PM43", "--address", "127.0.0.30", "--hcd-port", "9300", "--hcd-firmware", "Fingerprint 10.0", "--raw-port", "0", "--snmp-port", "0", "--ftp-port", "0", "--serial-link", link }));
				printer.Start();
				Environment.SetEnvironmentVariable("QUABEDOR_COM1", link);
				try
				{
					MainForm form = Start();
					Quabedor.Device device = AddHcd(printer);
					Quabedor.HCD.Core.Device.HcdDevice hcd = Quabedor.HCD.Core.HCDCoreInfo.Instance().getHcdDevice(device.Signature);
					TreeView tree = Tree(form);
					tree.SelectedNode = Node(tree, Text("MainPage_TreeList_ConnectionType"));

					string message = null;
					OnDialog(f => { message = string.Join(" ", Descendants(f).OfType<Label>().Select(l => l.Text)); Descendants(f).OfType<Button>().First().PerformClick(); });
					Descendants(form.panel2).OfType<RadioButton>().Single(r => r.Text == Text("General_RadioButtonLabel_Serial")).PerformClick();
					Assert.Contains(Text("Connection_Switch_String_Serial_Success"), message);
					Assert.Equal(1, ((SerialInfo)hcd.ConnectionInfo).CommPort);

					OnDialog(f => { message = string.Join(" ", Descendants(f).OfType<Label>().Select(l => l.Text)); Descendants(f).OfType<Button>().First().PerformClick(); });
					Descendants(form.panel2).OfType<RadioButton>().Single(r => r.Text == Text("General_RadioButton_Ethernet")).PerformClick();
					Assert.Contains(Text("Connection_Switch_String_Ethernet_Success"), message);
					Assert.Equal("127.0.0.30", ((NetworkInfo)hcd.ConnectionInfo).IPAddress);
					Stop(form);
				}
				finally
				{
					printer.Stop();
				}
			});
		}

		/// <summary>
		/// One printer's settings exported from the Device menu are imported into a second one from
		/// the Device menu, and into a third by dropping the file on it (with the code's question).
		/// </summary>
		[Fact]
		public void SettingsAreExportedImportedAndDroppedOnAPrinter()
		{
			InProgram.Run(() =>
			{
				const string Darkness = "Printer Settings,Printing,Print Quality,Darkness";
				Quabedor.StandIn.Printer.StandInPrinter[] printers = new[] { "31", "32", "33" }.Select(n => new Quabedor.StandIn.Printer.StandInPrinter(Quabedor.StandIn.Printer.PrinterOptions.Parse(new[] { "--model", "PM43", "--address", "127.0.0.1" + n, "--name", "P" + n, "--serial", n, "--hcd-port", "9300", "--hcd-firmware", "Fingerprint 10.0", "--raw-port", "0", "--snmp-port", "0", "--ftp-port", "0" }))).ToArray();
				printers[0].SetSetting(Darkness, "4");
				foreach (var p in printers)
					p.Start();
				try
				{
					MainForm form = Start();
					TreeView tree = Tree(form);
					Quabedor.HCD.Core.Device.HcdDevice[] devices = printers.Select(p =>
					{
						Quabedor.Device device = AddHcd(p);
						return Quabedor.HCD.Core.HCDCoreInfo.Instance().getHcdDevice(device.Signature);
					}).ToArray();
					Until(() => devices.All(d => d.Text.StartsWith("P")));
					string file = Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "P31.xml");

					tree.SelectedNode = Node(tree, "P31");
					OnFileDialog(file, "Save");
					Click(DeviceMenu(form), Text("MainPage_Menu_Export"));
					Assert.Contains("<PrintSet Type=\"Device\" ID=\"31\"", File.ReadAllText(file));

					tree.SelectedNode = Node(tree, "P32");
					OnFileDialog(file, "Open");
					Click(DeviceMenu(form), Text("MainPage_Menu_Import"));
					Assert.Equal("4", ((Quabedor.HCD.Core.IParameter)devices[1].UserConfig.Parameters[Darkness]).Value);

					Answer("Yes");
					DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
					DragOnto(tree, data, Node(tree, "P33"));
					Assert.Equal("4", ((Quabedor.HCD.Core.IParameter)devices[2].UserConfig.Parameters[Darkness]).Value);
					Assert.Equal("0", ((Quabedor.HCD.Core.IParameter)devices[2].DeviceConfig.Parameters[Darkness]).Value);
					Stop(form);
				}
				finally
				{
					foreach (var p in printers)
						p.Stop();
				}
			});
		}

		/// <summary>
		/// Multi-printer configuration: the settings chosen in Setup, a per-printer value entered in
		/// Edit, and Export to a folder chosen in the folder dialog.
		/// </summary>
		[Fact]
		public void AMultiPrinterConfigurationIsSetUpEditedAndExported()
		{
			InProgram.Run(() =>
			{
				Quabedor.StandIn.Printer.StandInPrinter printer = new Quabedor.StandIn.Printer.StandInPrinter(Quabedor.StandIn.Printer.PrinterOptions.Parse(new[] { "--model", "PM43", "--address", "127.0.0.34", "--name", "P34", "--hcd-port", "9300", "--hcd-firmware", "Fingerprint 10.0", "--raw-port", "0", "--snmp-port", "0", "--ftp-port", "0" }));
				printer.Start();
				try
				{
					MainForm form = Start();
					TreeView tree = Tree(form);
					Quabedor.Device device = AddHcd(printer);
					Until(() => Node(tree, "P34") != null);
					tree.SelectedNode = Node(tree, "P34");
					Func<ToolStripItemCollection> mpc = () => ((ToolStripMenuItem)DeviceMenu(form).Cast<ToolStripItem>().Single(i => i.Text == Text("MainPage_Menu_MultiPrinterConfig"))).DropDownItems;
					Func<Button> save = () => Descendants(form.panel2).OfType<Button>().Single(b => b.Text == Text("DlgSave_Button_Save") && b.Visible);

					Click(mpc(), Text("General_String_Setup"));
					TreeView checks = Descendants(form.panel2).OfType<TreeView>().Single(t => t.CheckBoxes);
					All(checks.Nodes).First(n => n.Text.StartsWith("Darkness")).Checked = true;
					Answer(Text("Dialog_Button_OK"));
					save().PerformClick();

					// Under Mono the grid ends the edit of its first (empty) serial cell while the view is
					// laid out and again as the focus settles, and the code says so each time.
					Timer empty = AnswerEach(Text("Dialog_Button_OK"));
					Click(mpc(), Text("MainPage_Menu_Edit"));
					for (int i = 0; i < 10; i++)
					{
						System.Threading.Thread.Sleep(100);
						System.Windows.Forms.Application.DoEvents();
					}
					empty.Stop();
					DataGridView table = Descendants(form.panel2).OfType<DataGridView>().Single();
					Assert.Equal(new[] { Text("MPCEdit_DataGridTitle_SerialNumber"), "Darkness" }, table.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray());
					table[0, 0].Value = "A1";
					table[1, 0].Value = "3";
					Answer(Text("Dialog_Button_OK"));
					save().PerformClick();

					Click(mpc(), Text("MainPage_Menu_Export"));
					string folder = Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "mpc");
					Directory.CreateDirectory(folder);
					OnDialog(f =>
					{
						TreeView folders = Descendants(f).OfType<TreeView>().Single();
						TreeNode node = folders.Nodes[0].Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == "MyComputer://");
						node.Expand();
						node = node.Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == "/");
						foreach (string part in folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
						{
							node.Expand();
							node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == part);
						}
						folders.SelectedNode = node;
						Answer(Text("Dialog_Button_OK"));
						Descendants(f).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
					});
					save().PerformClick();
					Assert.Contains("<Field Name=\"Darkness\">0</Field>", File.ReadAllText(Path.Combine(folder, "config", "settings.xml")));
					Assert.Contains("<Field Name=\"Darkness\">3</Field>", File.ReadAllText(Path.Combine(folder, "config", "printer-specific", "A1.xml")));
					Assert.True(Directory.Exists(Path.Combine(folder, "fonts")));
					Stop(form);
				}
				finally
				{
					printer.Stop();
				}
			});
		}

		/// <summary>
		/// The printer turns its secure channel on (seen by the SNMP polling of the selected
		/// printer): the code asks to reconnect and then for the printer login; the login is
		/// cancelled, which leaves the connection as it was. Then File, Exit.
		/// </summary>
		[Fact]
		public void ASecureChannelChangeAsksForTheLoginAndExitEnds()
		{
			InProgram.Run(() =>
			{
				Quabedor.StandIn.Printer.StandInPrinter printer = new Quabedor.StandIn.Printer.StandInPrinter(Quabedor.StandIn.Printer.PrinterOptions.Parse(new[] { "--model", "PM43", "--address", "127.0.0.36", "--name", "P36", "--hcd-port", "9300", "--hcd-firmware", "Fingerprint 10.0", "--raw-port", "0", "--ftp-port", "0" }));
				printer.Start();
				try
				{
					MainForm form = Start();
					TreeView tree = Tree(form);
					Quabedor.Device device = AddHcd(printer);
					Until(() => Node(tree, "P36") != null);
					tree.SelectedNode = Node(tree, "Configuration");
					// The polling reads the channel every 5 s; the first answer (2, off) is only recorded.
					System.Reflection.BindingFlags field = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
					Func<string> recorded = () =>
					{
						object polling = typeof(MainForm).GetField("_snmpDeviceManagement", field).GetValue(form);
						return polling == null ? null : (string)polling.GetType().GetField("_secureChannel", field).GetValue(polling);
					};
					Form login = null;
					// Every reconnect question (one for each change the polling sees) is answered Yes,
					// and so is the result box of a change back to off; the login is cancelled.
					Action<Form> answer = null;
					answer = f =>
					{
						if (f is Quabedor.Shared.PrinterLogin)
						{
							login = f;
							Descendants(f).OfType<Button>().Single(b => b.Text == Text("Dialog_Button_Cancel")).PerformClick();
							return;
						}
						Descendants(f).OfType<Button>().First(b => b.Text == Text("MsgBox_Button_Yes") || b.Text == Text("Dialog_Button_OK")).PerformClick();
						OnDialog(answer);
					};
					OnDialog(answer);
					// A change the polling reads right after the view re-targets it (which forgets
					// the state it had read) is only recorded, as a first answer is: then the
					// printer turns it off and on again.
					for (int attempt = 0; attempt < 3 && login == null; attempt++)
					{
						printer.Options.SecureChannel = false;
						Until(() => recorded() == "2");
						printer.Options.SecureChannel = true;
						for (int i = 0; i < 150 && login == null && recorded() != "1"; i++)
						{
							System.Threading.Thread.Sleep(100);
							System.Windows.Forms.Application.DoEvents();
						}
						for (int i = 0; i < 100 && login == null; i++)
						{
							System.Threading.Thread.Sleep(100);
							System.Windows.Forms.Application.DoEvents();
						}
					}
					Until(() => login != null);
					Assert.IsType<Quabedor.Shared.PrinterLogin>(login);
					Assert.True(Quabedor.Shared.SecureCommunicationInfo.Instance.IsSecureChannel);
					Assert.Equal(9300, ((NetworkInfo)Quabedor.HCD.Core.HCDCoreInfo.Instance().getHcdDevice(device.Signature).ConnectionInfo).Port);

					Menu(form, "popFile")["btnExit"].PerformClick();
					Assert.True(form.IsDisposed);
				}
				finally
				{
					printer.Stop();
				}
			});
		}

		/// <summary>
		/// Preferences, Options and the language are saved and seen at the next start; About shows
		/// the program's window; Help goes to HelpManager (no help viewer here).
		/// </summary>
		[Fact]
		public void PreferencesOptionsAndTheLanguageAreKeptForTheNextStart()
		{
			try
			{
				ChangePreferencesOptionsAndLanguage();
				TheyAreInForceAndEnglishIsChosenAgain();
			}
			finally
			{
				// Language.ini lies beside the program, shared by every test: a failed test leaves English.
				File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.ini"));
			}
		}

		public void ChangePreferencesOptionsAndLanguage()
		{
			InProgram.Run(() =>
			{
				MainForm form = Start();
				Assert.Equal("NotImport", Quabedor.Application.Instance.Settings.ImportIPOption);
				OnDialog(f =>
				{
					Descendants(f).OfType<RadioButton>().Single(r => r.Name == "rdoBtnImportIP").Checked = true;
					Descendants(f).OfType<Button>().Single(b => b.Name == "btnOk").PerformClick();
				});
				Click(Menu(form, "popOption"), Text("MainPage_Menu_Preferences"));

				string folder = Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "Printers");
				Directory.CreateDirectory(folder);
				OnDialog(f =>
				{
					Descendants(f).OfType<TextBox>().Single().Text = folder;
					Descendants(f).OfType<Button>().Single(b => b.Text == Text("Dialog_Button_OK")).PerformClick();
				});
				Click(Menu(form, "popOption"), "&Options");

				Answer(Text("Dialog_Button_OK"));
				Click(((ToolStripMenuItem)Menu(form, "popOption")["popLanguages"]).DropDownItems, "German");

				Form about = null;
				OnDialog(f => { about = f; f.Close(); });
				Click(Menu(form, "popHelp"), "&About");
				Assert.IsType<Splash>(about);
				Click(Menu(form, "popHelp"), "Online Help");
				Stop(form);
			}, home);
		}

		public void TheyAreInForceAndEnglishIsChosenAgain()
		{
			InProgram.Run(() =>
			{
				MainForm form = Start();
				Quabedor.Application app = Quabedor.Application.Instance;
				Assert.Equal("Import", app.Settings.ImportIPOption);
				Assert.Equal(Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "Printers"), app.Settings.DevicesWorkingDirectory);
				Assert.Equal(Quabedor.Settings.Languages.German, app.Settings.Language);
				Assert.Equal("de", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
				ToolStripItem german = ((ToolStripMenuItem)Menu(form, "popOption")["popLanguages"]).DropDownItems["btnGerman"];
				Assert.False(german.Enabled);
				Answer(Text("Dialog_Button_OK"));
				Click(((ToolStripMenuItem)Menu(form, "popOption")["popLanguages"]).DropDownItems, Text("MainPage_Menu_English"));
				Stop(form);
			}, home);
		}

		// ---- helpers: the program's own paths, driven as a user does ----

		/// <summary>
		/// Adds the stand-in HCD printer (a PM43 on its address, port 9300) and waits for the read the
		/// device makes once it is created (ending the connection when done).
		/// </summary>
		internal static Quabedor.Device AddHcd(Quabedor.StandIn.Printer.StandInPrinter printer)
		{
			Quabedor.HCD.Core.Device.DeviceInfo info = new Quabedor.HCD.Core.Device.DeviceInfo();
			info.Model = "PM43";
			Quabedor.Device device = AddDevice(info, new NetworkInfo(printer.Options.Address, 9300));
			Until(() => printer.Commands.Any(c => c.Contains("END_CONN")) && Quabedor.HCD.Core.HCDCoreInfo.Instance().getHcdDevice(device.Signature) != null);
			return device;
		}

		/// <summary>The add-printer wizard's end: the device is created and added where the tree's selection is.</summary>
		internal static Quabedor.Device AddDevice(IDeviceInfo info, IConnectionInfo connection = null)
		{
			Quabedor.Device device = Quabedor.Device.CreateDevice(info, connection ?? new DisconnectedInfo());
			Quabedor.Application.Instance.DeviceSystem.AddDevice(device);
			System.Windows.Forms.Application.DoEvents();
			return device;
		}

		internal static string Text(string key)
		{
			return Quabedor.Shared.AppCfg.Globals.GetString(key);
		}

		internal static string[] Lines(TreeNodeCollection nodes, string indent = "")
		{
			return nodes.Cast<TreeNode>().Where(n => n.GetType().Name != "ListTreeNode" && n.GetType().Name != "PlaceholderNode")
				.SelectMany(n => new[] { indent + n.Text }.Concat(Lines(n.Nodes, indent + "  "))).ToArray();
		}

		internal static TreeNode Node(TreeView tree, string text)
		{
			return All(tree.Nodes).FirstOrDefault(n => n.Text == text);
		}

		internal static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes)
		{
			return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
		}

		internal static QuabedorTree TreeControl(Control form)
		{
			return Descendants(form).OfType<QuabedorTree>().Single();
		}

		/// <summary>A right click on the node: the tree's own context menu, as shown.</summary>
		internal static ToolStripItemCollection RightClick(MainForm form, TreeNode node)
		{
			TreeView tree = node.TreeView;
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0);
			Invoke(tree, "OnMouseDown", e);
			Invoke(tree, "OnMouseUp", e);
			object menu = form.ultraToolbarsManager1.GetType().GetProperty("ContextMenu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form.ultraToolbarsManager1, null);
			return ((ContextMenuStrip)menu).Items;
		}

		/// <summary>A menu of the main menu bar, opened.</summary>
		internal static ToolStripItemCollection Menu(MainForm form, string key)
		{
			MenuStrip bar = Descendants(form).OfType<MenuStrip>().Single();
			ToolStripMenuItem item = (ToolStripMenuItem)bar.Items[key];
			item.ShowDropDown();
			System.Windows.Forms.Application.DoEvents();
			return item.DropDownItems;
		}

		internal static ToolStripItemCollection DeviceMenu(MainForm form)
		{
			return Menu(form, "popDevice");
		}

		internal static void Click(ToolStripItemCollection items, string text)
		{
			ToolStripItem item = items.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == text);
			Assert.True(item != null, "no '" + text + "' in " + string.Join(", ", items.Cast<ToolStripItem>().Select(i => i.Text)));
			Assert.True(item.Enabled, text + " is disabled");
			item.PerformClick();
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>Types the name into the label the tree is editing and ends the edit.</summary>
		internal static void EditLabel(TreeView tree, string text)
		{
			System.Windows.Forms.Application.DoEvents();
			TextBox box = Descendants(tree).OfType<TextBox>().First(b => b.Visible);
			box.Text = text;
			tree.SelectedNode.EndEdit(false);
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>A drag of one node (in the tree's own format) or of files, over and dropped on a node.</summary>
		internal static void DragOnto(TreeView tree, DataObject data, TreeNode target)
		{
			System.Drawing.Point p = tree.PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + 2));
			DragEventArgs e = new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			Invoke(tree, "OnDragOver", e);
			Invoke(tree, "OnDragDrop", e);
			System.Windows.Forms.Application.DoEvents();
		}

		internal static DataObject Dragged(TreeNode source)
		{
			SelectionData selection = new SelectionData();
			selection.Add("key0", ((Infragistics.Win.UltraWinTree.UltraTreeNode)source).Key);
			DataObject data = new DataObject();
			data.SetData("PrintSetApp", selection.GetObjectData());
			return data;
		}

		/// <summary>Types the path into the next file dialog and presses its Save or Open button.</summary>
		internal static void OnFileDialog(string path, string button)
		{
			OnDialog(dialog =>
			{
				Descendants(dialog).Last(c => c.GetType() == typeof(ComboBox)).Text = path;
				Descendants(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
			});
		}

		/// <summary>Clicks the button of the next modal dialog, from a timer, as a user would.</summary>
		internal static Timer Answer(string button)
		{
			return OnDialog(dialog => Descendants(dialog).OfType<Button>().First(b => b.Text == button).PerformClick());
		}

		/// <summary>Clicks the button of every modal dialog that opens until the timer is stopped.</summary>
		internal static Timer AnswerEach(string button)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (dialog != null)
					Descendants(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
			};
			timer.Start();
			return timer;
		}

		/// <summary>Acts on the next modal dialog once it is open (from a timer: the dialog's own loop runs it).</summary>
		internal static Timer OnDialog(Action<Form> act)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (dialog == null)
					return;
				timer.Stop();
				act(dialog);
			};
			timer.Start();
			return timer;
		}

		internal static void Invoke(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(target, args);
		}

		/// <summary>Clicks the setting's node, types the value into its box and leaves it, as the tree's user does.</summary>
		internal static void EditSetting(Quabedor.CustomTreeView.CustomTreeView settings, string name, string value)
		{
			TreeNode node = All(settings.Nodes).First(n => n.Text.StartsWith(name + " ="));
			Invoke(settings, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2));
			Descendants(settings).OfType<TextBox>().Single().Text = value;
			settings.HideTextBox();
		}

		/// <summary>Keeps the window's loop running until the condition holds (at most 20 s).</summary>
		internal static void Until(Func<bool> condition)
		{
			for (int i = 0; i < 200 && !condition(); i++)
			{
				System.Threading.Thread.Sleep(100);
				System.Windows.Forms.Application.DoEvents();
			}
			Assert.True(condition());
		}

		internal static MainForm Start()
		{
			Quabedor.Application app = Quabedor.Application.Instance;
			app.Settings.EnsureDirectoriesExist();
			app.Settings.LoadSettings();
			app.SetLanguage(app.Settings.Language);
			MainForm form = new MainForm();
			app.Init();
			form.Show();
			System.Windows.Forms.Application.DoEvents();
			return form;
		}

		internal static void Stop(MainForm form)
		{
			form.Close();
			Quabedor.Application.Instance.Save();
		}

		internal static TreeView Tree(Control form)
		{
			return Descendants(form).OfType<Infragistics.Win.UltraWinTree.UltraTree>().Single();
		}

		internal static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in Descendants(c))
					yield return d;
			}
		}
	}
}
