/*
 * Handles settings edited in the main form's settings tree, switches the device's connection type,
 * and saves or clears the checked-setting selection. An edit event checks the new text against
 * rules for its parameter type and writes it into htUser, the user-side parameters keyed by tree
 * node Name. It then compares that value with the matching entry in htDevice to colour the node,
 * and compares the whole user configuration with the stored one to enable or disable Save and
 * Cancel. SetNewConnection uses the radio buttons and the oldConnection string to reach the chosen
 * transport, and on failure returns to the previous one. The setup buttons walk
 * settingsTreeWithCheck to collect or clear checked nodes.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;

using System.Threading;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

using Quabedor.Communication.Discovery;

using Quabedor.Shared;
using Quabedor.Shared.AppCfg;
using Quabedor.CustomTreeView;

using Quabedor.HCD.Core;
using Quabedor.HCD.Core.Configuration;
using Quabedor.HCD.Core.Configuration.Parameter;

namespace Quabedor.MainGUI
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Looks up the edited parameter by node Name in htUser and handles it by type: enumerated,
		/// string, float or integer. A rejected value restores the node text to the current user
		/// value, shows a message and returns early. Those early returns skip the Save/Cancel state
		/// update at the end.
		/// </summary>
		private void settingsTree_SettingChangedEvent(object sender, SettingChangedEventArgs e)
		{
			TreeNode changedNode = e.SelectNode;
			String settingValue = e.SettingValue;

			String settingName = e.SettingName;
			String settingKey = e.SelectNode.Name;

			//check enumerated prarameter
			if (htUser[settingKey] is EnumeratedParameterBase)
			{

				// An enumerated parameter stores a position code as Value. Positions and
				// EnumeratedValues are parallel arrays of codes and display texts. For example,
				// Value "03" becomes 3 and then "3"; if Positions is {"1","3","5"}, index 1
				// selects EnumeratedValues[1] as the text now shown.
				int key = Convert.ToInt16(((EnumeratedParameterBase)htUser[settingKey]).Value);
				int index = Array.IndexOf(((EnumeratedParameterBase)htUser[settingKey]).Positions, key.ToString());
				string value = ((EnumeratedParameterBase)htUser[settingKey]).EnumeratedValues[index];

				// The current device's user parameters map each ParamType to its htUser key, so
				// related settings can be read here.
				PrinterSettings settings = myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters;
				//check valid channel network
				if (settingKey == settings.keyValueOf(ParamType.Channel))
				{
					// The network type is decoded the same way but read from
					// EnumeratedFieldValues, and that text is compared with fixed literals.
					int keyN = Convert.ToInt16(((EnumeratedParameterBase)htUser[settings.keyValueOf(ParamType.NetworkType)]).Value);
					int indexN = Array.IndexOf(((EnumeratedParameterBase)htUser[settings.keyValueOf(ParamType.NetworkType)]).Positions, keyN.ToString());
					string valueN = ((EnumeratedParameterBase)htUser[settings.keyValueOf(ParamType.NetworkType)]).EnumeratedFieldValues[indexN];
					// In Infrastructure mode the channel cannot be edited here: any different
					// value is refused with a warning.
					if (valueN == "Infrastructure")
					{
						if (value != settingValue)
						{
							CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_NoChangeChannel"), Globals.GetString("Dialog_Title_InvalidChannel"), "warning", Globals.GetString("Dialog_Button_OK"));
							changedNode.Text = settingName + " = " + value;
							return;
						}
					}
					else
					{
						// Outside Infrastructure mode the channel range depends on the band, and
						// it is checked only when a band parameter exists. For 2.4 GHz, channel 14
						// is rejected because it is above 13. For 5 GHz, channel 11 is rejected
						// because it is below 36. Any other band text passes.
						if (htUser[settings.keyValueOf(ParamType.Band)] != null)
						{
							int keyM = Convert.ToInt16(((EnumeratedParameterBase)htUser[settings.keyValueOf(ParamType.Band)]).Value);
							int indexM = Array.IndexOf(((EnumeratedParameterBase)htUser[settings.keyValueOf(ParamType.Band)]).Positions, keyM.ToString());
							string valueM = ((EnumeratedParameterBase)htUser[settings.keyValueOf(ParamType.Band)]).EnumeratedFieldValues[indexM];
							if (valueM == "2.4 GHz")
							{
								// Convert.ToInt16 parses the chosen channel's display text, so
								// this branch expects channel names that are numbers.
								if (Convert.ToInt16(settingValue) > 13)
								{
									CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidChannel"), Globals.GetString("Dialog_Title_InvalidChannel"), "error", Globals.GetString("Dialog_Button_OK"));
									changedNode.Text = settingName + " = " + value;
									return;
								}
							}
							else if (valueM == "5 GHz")
							{
								if (Convert.ToInt16(settingValue) < 36)
								{
									CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidChannel"), Globals.GetString("Dialog_Title_InvalidChannel"), "error", Globals.GetString("Dialog_Button_OK"));
									changedNode.Text = settingName + " = " + value;
									return;
								}
							}
						}
					}
				}

				//update this setting
				if (value != settingValue)
				{
					// Reverse mapping from display text to index to position code. For example,
					// choosing the text at EnumeratedValues[2] stores Positions[2] as the new
					// Value.
					int indexEnumeratedSetting = Array.IndexOf(((EnumeratedParameterBase)htUser[settingKey]).EnumeratedValues, settingValue);
					string valueEnumeratedSetting = ((EnumeratedParameterBase)htUser[settingKey]).Positions[indexEnumeratedSetting];
					((EnumeratedParameterBase)htUser[settingKey]).Value = valueEnumeratedSetting;
					// The node is highlighted only while the user value differs from the device
					// value, so editing back to the device value clears the highlight on the node
					// and its parents.
					if (((IParameter)htUser[settingKey]).Value != ((IParameter)htDevice[settingKey]).Value)
					{
						changedNode.ForeColor = ForeColorHighlighted;
						//color the parent nodes
						settingsTree.ColorParentNodes(changedNode);
					}
					else
					{
						changedNode.ForeColor = ForeColorNoHighlighted;
						//recover parent nodes' color
						settingsTree.RecoverParentNodesColor(changedNode);
					}
				}
			}
			//check string parameter: DATE or TIME
			else if (htUser[settingKey] is StringParameterBase)
			{
				// The current user value is kept so the node text can be restored if the edit is
				// rejected.
				string value = ((StringParameterBase)htUser[settingKey]).Value;
				PrinterSettings settings = myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters;

				//check valid format
				//date
				if (((StringParameterBase)htUser[settingKey]).Type == StringParameterBase.StringType.Date)
				{
					// Date format code 1 selects the day-first pattern, 2 month-first and 3
					// year-first. With no date format parameter, day-first is used. Any other code
					// skips the pattern check and leaves the rest to IsValid.
					if (htUser[settings.keyValueOf(ParamType.DateFormat)] != null)
					{
						int keyM = Convert.ToInt16(((EnumeratedParameterBase)htUser[settings.keyValueOf(ParamType.DateFormat)]).Value);
						if (keyM == 1)
						{
							if (!regDateDayFirst.IsMatch(settingValue))
							{
								changedNode.Text = settingName + " = " + value;
								CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidDate"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
								return;
							}
						}
						else if (keyM == 2)
						{
							if (!regDateMonthFirst.IsMatch(settingValue))
							{
								changedNode.Text = settingName + " = " + value;
								CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidDate"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
								return;
							}
						}
						else if (keyM == 3)
						{
							if (!regDateYearFirst.IsMatch(settingValue))
							{
								changedNode.Text = settingName + " = " + value;
								CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidDate"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
								return;
							}
						}
					}
					else
					{
						if (!regDateDayFirst.IsMatch(settingValue))
						{
							changedNode.Text = settingName + " = " + value;
							CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidDate"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
							return;
						}
					}
				}
				//check valid format
				//time
				else if (((StringParameterBase)htUser[settingKey]).Type == StringParameterBase.StringType.Time)
				{
					// Time format code 1 selects the 24-hour pattern and 2 the 12-hour pattern.
					// With no time format parameter, the 24-hour pattern is used.
					if (htUser[settings.keyValueOf(ParamType.TimeFormat)] != null)
					{
						int keyM = Convert.ToInt16(((EnumeratedParameterBase)htUser[settings.keyValueOf(ParamType.TimeFormat)]).Value);
						if (keyM == 1)
						{
							if (!regTime24.IsMatch(settingValue))
							{
								changedNode.Text = settingName + " = " + value;
								CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidTime"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
								return;
							}
						}
						else if (keyM == 2)
						{
							if (!regTime12.IsMatch(settingValue))
							{
								changedNode.Text = settingName + " = " + value;
								CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidTime"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
								return;
							}
						}
					}
					else
					{
						if (!regTime24.IsMatch(settingValue))
						{
							changedNode.Text = settingName + " = " + value;
							CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_InvalidTime"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
							return;
						}
					}
				}

				//update this setting
				if (value != settingValue)
				{
					// IsValid applies the parameter's own check after the format check. An
					// exception from IsValid or from the Value setter is handled like an invalid
					// value: the node text is restored and the description is shown.
					try
					{
						if (((StringParameterBase)htUser[settingKey]).IsValid(settingValue))
						{
							((StringParameterBase)htUser[settingKey]).Value = settingValue;
							if (((IParameter)htUser[settingKey]).Value != ((IParameter)htDevice[settingKey]).Value)
							{
								changedNode.ForeColor = ForeColorHighlighted;

								//color the parent nodes
								settingsTree.ColorParentNodes(changedNode);
							}
							else
							{
								changedNode.ForeColor = ForeColorNoHighlighted;
								//recover parent nodes' color
								settingsTree.RecoverParentNodesColor(changedNode);
							}

							// Password text is replaced by one asterisk per character of the
							// stored value, so "abc" shows as "***".
							if (((StringParameterBase)htUser[settingKey]).Type == StringParameterBase.StringType.Password)
							{
								string passwordMask = "";
								for (int i = 0; i < ((StringParameterBase)htUser[settingKey]).Value.Length; i++)
								{
									passwordMask += "*";
								}
								changedNode.Text = settingName + " = " + passwordMask;
							}
						}
						else
						{
							// Rejected input: the node shows the unchanged stored value again,
							// masked if it is a password.
							if (((StringParameterBase)htUser[settingKey]).Type == StringParameterBase.StringType.Password)
							{
								string passwordMask = "";
								for (int i = 0; i < ((StringParameterBase)htUser[settingKey]).Value.Length; i++)
								{
									passwordMask += "*";
								}
								changedNode.Text = settingName + " = " + passwordMask;
							}
							else
							{
								changedNode.Text = settingName + " = " + ((StringParameterBase)htUser[settingKey]).Value;
							}


							// This ShowBox overload takes no owner window; the parameter's
							// Description serves as the error message.
							CustomMessageBox1.ShowBox(((StringParameterBase)htUser[settingKey]).Description, Globals.GetString("General_String_Error"), "Error", Globals.GetString("Dialog_Button_OK"));

						}

					}
					catch
					{

						if (((StringParameterBase)htUser[settingKey]).Type == StringParameterBase.StringType.Password)
						{
							string passwordMask = "";
							for (int i = 0; i < ((StringParameterBase)htUser[settingKey]).Value.Length; i++)
							{
								passwordMask += "*";
							}
							changedNode.Text = settingName + " = " + passwordMask;
						}
						else
						{
							changedNode.Text = settingName + " = " + ((StringParameterBase)htUser[settingKey]).Value;
						}

						CustomMessageBox1.ShowBox(((StringParameterBase)htUser[settingKey]).Description, Globals.GetString("General_String_Error"), "Error", Globals.GetString("Dialog_Button_OK"));
					}
				}
			}
			else if (htUser[settingKey] is FloatParameterBase)
			{
				string value = ((FloatParameterBase)htUser[settingKey]).Value;
				// The localized decimal separator becomes "." before the comparison and
				// validation. Under a culture with a comma separator, "1,5" becomes "1.5", so it
				// matches a stored value written with a dot.
				settingValue = settingValue.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, ".");	// Replacement for localized decimal separator
				if (value != settingValue)
				{

					try
					{
						//check valid format						
						if (((FloatParameterBase)htUser[settingKey]).IsValid(settingValue))
						{
							((FloatParameterBase)htUser[settingKey]).Value = settingValue;
							if (((IParameter)htUser[settingKey]).Value != ((IParameter)htDevice[settingKey]).Value)
							{
								changedNode.ForeColor = ForeColorHighlighted;
								settingsTree.ColorParentNodes(changedNode);//color the parent nodes
							}
							else
							{
								changedNode.ForeColor = ForeColorNoHighlighted;
								//recover parent nodes' color
								settingsTree.RecoverParentNodesColor(changedNode);

							}
						}
						else
						{

							// Invalid float: the message is shown and the node text goes back to
							// the stored value.
							CustomMessageBox1.ShowBox(((FloatParameterBase)htUser[settingKey]).Description, Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
							changedNode.Text = settingName + " = " + ((FloatParameterBase)htUser[settingKey]).Value;
						}

					}
					catch
					{

						CustomMessageBox1.ShowBox(((FloatParameterBase)htUser[settingKey]).Description, Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
						changedNode.Text = settingName + " = " + ((FloatParameterBase)htUser[settingKey]).Value;
					}
				}
			}
			//check integer value
			else if (htUser[settingKey] is IntegerParameterBase)
			{
				// Integers follow the float path without any separator change: an unchanged text
				// does nothing, and invalid or failing input restores the node text.
				string value = ((IntegerParameterBase)htUser[settingKey]).Value;
				if (value != settingValue)
				{

					try
					{
						//check valid format						
						if (((IntegerParameterBase)htUser[settingKey]).IsValid(settingValue))
						{
							((IntegerParameterBase)htUser[settingKey]).Value = settingValue;
							if (((IParameter)htUser[settingKey]).Value != ((IParameter)htDevice[settingKey]).Value)
							{
								changedNode.ForeColor = ForeColorHighlighted;
								settingsTree.ColorParentNodes(changedNode);//color the parent nodes
							}
							else
							{
								changedNode.ForeColor = ForeColorNoHighlighted;
								//recover parent nodes' color
								settingsTree.RecoverParentNodesColor(changedNode);

							}
						}
						else
						{

							CustomMessageBox1.ShowBox(((IntegerParameterBase)htUser[settingKey]).Description, Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
							changedNode.Text = settingName + " = " + ((IntegerParameterBase)htUser[settingKey]).Value;
						}

					}
					catch
					{

						CustomMessageBox1.ShowBox(((IntegerParameterBase)htUser[settingKey]).Description, Globals.GetString("General_String_Error"), Globals.GetString("Dialog_Button_OK"));
						changedNode.Text = settingName + " = " + ((IntegerParameterBase)htUser[settingKey]).Value;
					}
				}
			}


			//set "Apply" button status
			if (!myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters.CompareEquals(myHcdInfo.getHcdDevice(currentDeviceID).StoredConfig.Parameters))
			{
				// The buttons reflect the whole user configuration, not just this setting. They
				// stay enabled while any parameter still differs from the stored configuration.
				saveButton.Enabled = true;
				cancelButton.Enabled = true;
			}
			else
			{
				saveButton.Enabled = false;
				cancelButton.Enabled = false;
			}

		}


		/// <summary>
		/// Sets a new connection
		/// </summary>
		/// <returns>true if success</returns>
		private bool SetNewConnection()
		{
			// ret starts true, so choosing the transport already in use changes nothing and
			// reports success. oldConnection holds the active transport as one of six strings.
			bool ret = true;
			if (radioBtnEthernet.Checked)
			{
				//change connection to the chosen connection
				//change connection to Ethernet
				//change IPv4 (or IPv6) network info to the current network
				if (oldConnection != "EthernetIPv4" && oldConnection != "EthernetIPv6")
				{
					// For Ethernet, IPv6 is tried first and IPv4 second; device management polling
					// starts only once one of them connects.
					if (!myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv6NetworkInfo))
					{
						if (!myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv4NetworkInfo))
						{
							// Both network attempts failed, so the previous transport is
							// reconnected and its radio button checked again.
							if (oldConnection == "WirelessIPv4")
							{
								ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv4WirelessInfo);
								radioBtnWireless.Checked = true; // true
							}
							else if (oldConnection == "WirelessIPv6")
							{
								ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv6WirelessInfo);
								radioBtnWireless.Checked = true; // true
							}
							else if (oldConnection == "Serial")
							{
								ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_serialInfo);
								radioBtnSerial.Checked = true;
							}
							else if (oldConnection == "USB")
							{
								ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_usbInfo);
								radioBtnUSB.Checked = true;
							}
							// The requested switch failed, so false is returned even when
							// reconnecting to the previous transport succeeded.
							ret = false;
						}
						else
						{
							StartPollingDeviceManagement();
							oldConnection = "EthernetIPv4";
						}
					}
					else
					{
						StartPollingDeviceManagement();
						oldConnection = "EthernetIPv6";
					}
				}
			}
			else if (radioBtnWireless.Checked)
			{
				if (oldConnection != "WirelessIPv4" && oldConnection != "WirelessIPv6")
				{
					// Wireless follows the same order as Ethernet: IPv6 first, then IPv4, then
					// back to the previous transport.
					if (!myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv6WirelessInfo))
					{
						if (!myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv4WirelessInfo))
						{
							if (oldConnection == "EthernetIPv4")
							{
								ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv4NetworkInfo);
								radioBtnEthernet.Checked = true;
							}
							else if (oldConnection == "EthernetIPv6")
							{
								ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv6NetworkInfo);
								radioBtnEthernet.Checked = true;
							}
							else if (oldConnection == "Serial")
							{
								ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_serialInfo);
								radioBtnSerial.Checked = true;
							}
							else if (oldConnection == "USB")
							{
								ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_usbInfo);
								radioBtnUSB.Checked = true;
							}
							ret = false;
						}
						else
						{
							StartPollingDeviceManagement();
							oldConnection = "WirelessIPv4";
						}
					}
					else
					{
						StartPollingDeviceManagement();
						oldConnection = "WirelessIPv6";
					}
				}
			}
			else if (radioBtnSerial.Checked)
			{
				if (oldConnection != "Serial")
				{
					// The serial port scan runs on a thread-pool thread through the delegate's
					// BeginInvoke. Meanwhile the UI thread pumps messages every 100 ms so the form
					// stays responsive, with _skipUpdatingConnectionTypeView set. EndInvoke copies
					// the scan's ref result back into ret.
					_skipUpdatingConnectionTypeView = true;
					ChangeSerialConnectionDelegate changeSerialDelegate = new ChangeSerialConnectionDelegate(ChangeSerialConnection);
					IAsyncResult res = changeSerialDelegate.BeginInvoke(ref ret, null, null);
					while (!res.IsCompleted)
					{
						System.Windows.Forms.Application.DoEvents();
						Thread.Sleep(100);
					}
					changeSerialDelegate.EndInvoke(ref ret, res);
					_skipUpdatingConnectionTypeView = false;
					if (!ret)
					{
						// After a failed scan, CommPort is set back to 1 before the previous
						// transport is restored.
						_serialInfo.CommPort = 1;
						if (oldConnection == "EthernetIPv4")
						{
							ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv4NetworkInfo);
							radioBtnEthernet.Checked = true;
						}
						else if (oldConnection == "EthernetIPv6")
						{
							ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv6NetworkInfo);
							radioBtnEthernet.Checked = true;
						}
						else if (oldConnection == "WirelessIPv4")
						{
							ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv4WirelessInfo);
							radioBtnWireless.Checked = true;
						}
						else if (oldConnection == "WirelessIPv6")
						{
							ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv6WirelessInfo);
							radioBtnWireless.Checked = true;
						}
						else if (oldConnection == "USB")
						{
							ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_usbInfo);
							radioBtnUSB.Checked = true;
						}
						ret = false;
					}
					else
					{
						//stop monitoring network connection
						if (oldConnection == "EthernetIPv4" || oldConnection == "EthernetIPv6" ||
                            oldConnection == "WirelessIPv4" || oldConnection == "WirelessIPv6")
						{
							// Leaving a network transport for serial stops device management
							// polling.
							StopPollingDeviceManagement(false);
						}
						oldConnection = "Serial";
					}
				}
			}
			else if (radioBtnUSB.Checked)
			{
				if (oldConnection != "USB")
				{
					// For USB, the info is taken from the user configuration when none is cached
					// or its printer name is empty. If the name is still empty, the || skips the
					// connect attempt and goes straight to the fallback.
					this.Cursor = Cursors.WaitCursor;
					if (_usbInfo == null || _usbInfo.WindowsPrinterName == "")
					{
						_usbInfo = myHcdInfo.getHcdDevice(currentDeviceID).ExtractUSBInfo(myHcdInfo.getHcdDevice(currentDeviceID).UserConfig);
					}
					if (_usbInfo.WindowsPrinterName == "" || !myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_usbInfo))
					{
						if (oldConnection == "EthernetIPv4")
						{
							ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv4NetworkInfo);
							radioBtnEthernet.Checked = true;
						}
						else if (oldConnection == "EthernetIPv6")
						{
							ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv6NetworkInfo);
							radioBtnEthernet.Checked = true;
						}
						else if (oldConnection == "WirelessIPv4")
						{
							ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv4WirelessInfo);
							radioBtnWireless.Checked = true;
						}
						else if (oldConnection == "WirelessIPv6")
						{
							ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_ipv6WirelessInfo);
							radioBtnWireless.Checked = true;
						}
						else if (oldConnection == "Serial")
						{
							ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_serialInfo);
							radioBtnSerial.Checked = true;
						}
						ret = false;
					}
					else
					{
						//stop monitoring network connection
						if (oldConnection == "EthernetIPv4" || oldConnection == "EthernetIPv6" ||
                            oldConnection == "WirelessIPv4" || oldConnection == "WirelessIPv6")
						{
							StopPollingDeviceManagement(false);
						}
						oldConnection = "USB";
					}
					// The wait cursor is cleared on both the success path and the fallback path.
					this.Cursor = Cursors.Default;
				}
			}

			return ret;
		}

		/// <summary>
		/// Runs on a worker thread when started from SetNewConnection, so _serialInfo.CommPort and
		/// ret are written off the UI thread.
		/// </summary>
		private void ChangeSerialConnection(ref bool ret)
		{
			// Ports are tried in the order returned, and the first one that connects stays in
			// _serialInfo.CommPort. With no ports the loop never runs, and ret stays false.
			int[] portNumbers = SerialInfo.GetPortNumbers();
			ret = false;
			for (int i = 0; i < portNumbers.Length; i++)
			{
				_serialInfo.CommPort = portNumbers[i];
				ret = myHcdInfo.getHcdDevice(currentDeviceID).ChangeConnection(_serialInfo);
				if (ret)
					break;
			}
		}


		//General function to save settings to file
		private void saveSetupButton_Click(object sender, System.EventArgs e)
		{
			// Both key lists are rebuilt from scratch on each save, so earlier selections do not
			// carry over.
			try
			{
				specificSettingKey.Clear();
				nodeKey.Clear();
				TreeNodeCollection nodes = settingsTreeWithCheck.Nodes;
				foreach (TreeNode node in nodes)
				{
					CheckRecursive(node);
				}

				// Only checked leaf nodes count toward specificSettingKey; a tree with only parent
				// nodes checked is refused.
				if (specificSettingKey.Count <= 0)
				{
					CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_SelectSpecificSetting"), Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
					return;
				}

				//export the general settings
				myHcdInfo.getHcdDevice(currentDeviceID).ExportGeneralSettings();
				SaveSpecificSettingsKey();
			}
			catch (Exception ex)
			{
				// An exception from export or key saving shows its message, and the success box is
				// not shown.
				CustomMessageBox1.ShowBox(this, ex.Message, Globals.GetString("General_String_Error"), "error", Globals.GetString("Dialog_Button_OK"));
				return;
			}

			CustomMessageBox1.ShowBox(this, Globals.GetString("Dialog_Message_SavedGeneralSettingsFile"), Globals.GetString("DlgSave_Button_Save"), "info", Globals.GetString("Dialog_Button_OK"));
		}



		//use recursion to iterate over every node check box (parent nodes and terminal nodes and save them to specificSettingKey array list)
		private void CheckRecursive(TreeNode treeNode)
		{
			// Checked nodes are keyed two ways. A node this method is called on is keyed by
			// FullPath, with duplicates skipped, for example "Network\Wireless" with the default
			// separator. A checked child with no children is keyed by Name in both nodeKey and
			// specificSettingKey. A top-level node therefore never enters specificSettingKey, even
			// when it has no children.
			if (treeNode.Checked && !nodeKey.Contains(treeNode.FullPath))
				nodeKey.Add(treeNode.FullPath);

			// visit each node recursively.  
			TreeNodeCollection nodes = treeNode.Nodes;
			foreach (TreeNode tn in nodes)
			{
				if (tn.Nodes.Count > 0)
				{
					CheckRecursive(tn);
				}
				else
				{
					if (tn.Checked)
					{
						nodeKey.Add(tn.Name);
						specificSettingKey.Add(tn.Name);
					}
				}
			}
		}

		/// <summary>
		/// Restores checks from a list keyed like CheckRecursive's output: FullPath for nodes
		/// visited here and Name for leaf children. Checks are only set, never cleared.
		/// </summary>
		private void CheckNode(TreeNode treeNode, ArrayList specificSettings)
		{
			if (specificSettings.Contains(treeNode.FullPath))
			{
				if (!treeNode.Checked)
					treeNode.Checked = true;
			}
			// visit each node recursively.  
			TreeNodeCollection nodes = treeNode.Nodes;
			foreach (TreeNode tn in nodes)
			{
				if (tn.Nodes.Count > 0)
				{
					CheckNode(tn, specificSettings);
				}
				else
				{
					if (specificSettings.Contains(tn.Name))
					{
						if (!tn.Checked)
							tn.Checked = true;
					}
				}
			}
		}

		/// <summary>
		/// Unchecks the node and every descendant. Children with their own children are unchecked
		/// in the loop and again in the recursive call.
		/// </summary>
		private void ClearCheckBox(TreeNode treeNode)
		{
			if (treeNode.Checked)
				treeNode.Checked = false;
			// visit each node recursively.  
			TreeNodeCollection nodes = treeNode.Nodes;
			foreach (TreeNode tn in nodes)
			{
				if (tn.Checked)
				{
					tn.Checked = false;
				}
				if (tn.Nodes.Count > 0)
				{
					ClearCheckBox(tn);
				}
			}
		}

		/// <summary>
		/// Unchecks every node in the setup tree; the collected key lists stay unchanged until the
		/// next save rebuilds them.
		/// </summary>
		private void cancelSetupButton_Click(object sender, System.EventArgs e)
		{
			TreeNodeCollection nodes = settingsTreeWithCheck.Nodes;
			foreach (TreeNode node in nodes)
			{
				ClearCheckBox(node);
			}
		}

	}
}
