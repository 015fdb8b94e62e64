/*
 * Builds and maintains the main form's two settings tree views from the parameter tables htUser
 * and htDevice. Both fill methods walk schemaOrder and split each parameter's DisplayFullPath on
 * commas. Every path element but the last becomes a folder node, reused when a sibling with the
 * same text exists, and the last element becomes a leaf named after the parameter key. FillTree
 * makes editable dropdown or text leaves, highlights values that differ from the device, and then
 * enables save/cancel from a config comparison. FillTreeWithCheck builds a checkbox copy and
 * pre-checks keys listed in a setup XML file, raising loadNodeFromSetupFile so the AfterCheck
 * handler does not cascade meanwhile.
 */
namespace Quabedor.MainGUI
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;
	using System.Xml.XPath;
	using Infragistics.Win.UltraWinToolbars;
	using Quabedor.Shared;
	using Quabedor.HCD.Core;
	using Quabedor.HCD.Core.Configuration.Parameter;
	using Quabedor.CustomTreeView;
	using Quabedor.Communication.Discovery;
	using Quabedor.Shared.AppCfg;
	
	public partial class MainForm : Form
	{
		#region Private Methods
		private void FillTree()
		{
		
			// The tree is rebuilt from scratch on every call, and BeginUpdate is paired with the
			// EndUpdate after the loop so the rebuild redraws once.
			settingsTree.BeginUpdate();
			settingsTree.Nodes.Clear();
			
			string key = "";
			TreeNode newParent = null;
			
			// Nodes appear in the order their parameters are first met in schemaOrder.
			foreach (object key2 in this.schemaOrder)
			{
				key = key2.ToString();

				// Any exception for one key only skips that key. For example, a value of none of
				// the four handled types leaves path null, so GetLength throws and the key is
				// dropped.
				try
				{
					string[] path = null;

					// An empty DisplayFullPath keeps the parameter out of the tree.
					if (this.htUser[key] is EnumeratedParameterBase)
					{
						if (((EnumeratedParameterBase)this.htUser[key]).DisplayFullPath == "")
							continue;
						path = ((EnumeratedParameterBase)this.htUser[key]).DisplayFullPath.Split(',');
					}
					else if (this.htUser[key] is StringParameterBase)
					{
						if (((StringParameterBase)this.htUser[key]).DisplayFullPath == "")
							continue;
						path = ((StringParameterBase)this.htUser[key]).DisplayFullPath.Split(',');
					}
					else if (this.htUser[key] is FloatParameterBase)
					{
						if (((FloatParameterBase)this.htUser[key]).DisplayFullPath == "")
							continue;
						path = ((FloatParameterBase)this.htUser[key]).DisplayFullPath.Split(',');
					}
					else if (this.htUser[key] is IntegerParameterBase)
					{
						if (((IntegerParameterBase)this.htUser[key]).DisplayFullPath == "")
							continue;
						path = ((IntegerParameterBase)this.htUser[key]).DisplayFullPath.Split(',');
					}

					// Example: "Network,IP,Address" gives root "Network", folder "IP" and leaf
					// "Address". A one-element path is handled by the level 0 branch only, so it
					// yields a root folder and no leaf.
					for (int level = 0; level < path.GetLength(0); level++)
					{
						if (level == 0)
						{
							// Roots are matched by Text alone. Expand is only called when an
							// existing root is reused, not when it is first created.
							TreeNode n = new TreeNode(path[level]);
							bool found = false;
							for (int i = 0; i < settingsTree.Nodes.Count; i++)
							{
								if (settingsTree.Nodes[i].Text == n.Text)
								{
									found = true;
									n = settingsTree.Nodes[i];
									break;
								}
							}
							if (found)
							{
								newParent = n;
								if (newParent.Level == 0)	// top node, put all top nodes as expanded by default or by user
									newParent.Expand();
							}
							else
							{
								settingsTree.Nodes.Add(n);
								// Folders get image 0 and selected image 1, the two indexes the
								// collapse and expand handlers switch between.
								n.ImageIndex = 0;
								n.SelectedImageIndex = 1;
								newParent = n;
							}
							
						}
						else if (level < (path.GetLength(0) - 1))
						{
							// Matching is by Text among newParent's children only, so equal names
							// under different parents stay separate nodes. Only reused
							// second-level folders are expanded; deeper ones are not.
							TreeNode n = new TreeNode(path[level]);
							bool found = false;
							for (int i = 0; i < newParent.Nodes.Count; i++)
							{
								if (newParent.Nodes[i].Text == n.Text)
								{
									found = true;
									n = newParent.Nodes[i];
									break;
								}
							}
							if (found)
							{
								newParent = n;
								if (newParent.Level == 1)	// second nodes, put all sencond nodes as expanded by default or by user
									newParent.Expand();
							}
							else
							{
								newParent.Nodes.Add(n);
								n.ImageIndex = 0;
								n.SelectedImageIndex = 1;
								newParent = n;
							}
						}
						else
						{
							if (this.htUser[key] is EnumeratedParameterBase)
							{
								// Value is turned into a number and back to text, then looked up
								// in Positions to get the index into EnumeratedValues. Example:
								// Value "3" with Positions {"1","3","5"} gives index 1, which
								// shows EnumeratedValues[1]. A value not in Positions gives -1,
								// the indexing throws and the leaf is skipped.
								int val = Convert.ToInt16(((EnumeratedParameterBase)this.htUser[key]).Value);
								int value = Array.IndexOf(((EnumeratedParameterBase)this.htUser[key]).Positions, val.ToString());
								string Text = ((EnumeratedParameterBase)this.htUser[key]).EnumeratedValues[value];
								string Unit = ((EnumeratedParameterBase)this.htUser[key]).Unit;
								DropDownTreeNode n = null;
								// Labels read "Name = Text", or "Name (Unit) = Text" when a unit
								// is set.
								if (Unit == "")
									n = new DropDownTreeNode(path[level] + " = " + Text);
								else
									n = new DropDownTreeNode(path[level] + " (" + Unit + ") = " + Text);

								// The combo items are added in EnumeratedValues order, so the
								// index found above selects the current value.
								n.ComboBox.Items.AddRange(((EnumeratedParameterBase)this.htUser[key]).EnumeratedValues);
								n.ComboBox.SelectedIndex = value;
								// The parameter key is stored as the node Name so the leaf can be
								// mapped back to its entry in htUser.
								n.Name=key;
								newParent.Nodes.Add(n);
								n.ImageIndex = 2;
								n.SelectedImageIndex = 2;
								// A leaf whose user value differs from the device value is drawn
								// in ForeColorHighlighted, and ColorParentNodes is called with it.
								if (((IParameter)htUser[key]).Value != ((IParameter)htDevice[key]).Value)
								{
									n.ForeColor = this.ForeColorHighlighted;
									settingsTree.ColorParentNodes(n);
								}
							}
							else if (this.htUser[key] is StringParameterBase)
							{
								string val = ((StringParameterBase)this.htUser[key]).Value;
								TextTreeNode n = new TextTreeNode(path[level] + " = " + val);
								n.TextBox.Text = val;
								// For passwords the text box masks input, and the label shows one
								// star per character, e.g. "abc" becomes "***", so the value never
								// appears in the node text.
								if (((StringParameterBase)this.htUser[key]).Type == StringParameterBase.StringType.Password) 
								{
									n.TextBox.PasswordChar = '*';
									string result = "";
									for (int i=0; i<val.Length; i++)
									{
										result += "*"; 
									}
									n.Text = (path[level] + " = " + result);
								}
								n.Name=key;
								newParent.Nodes.Add(n);
								n.ImageIndex = 2;
								n.SelectedImageIndex = 2;
								if (((IParameter)htUser[key]).Value != ((IParameter)htDevice[key]).Value)
								{
									n.ForeColor = this.ForeColorHighlighted;
									settingsTree.ColorParentNodes(n);
								}
							}
							else if (this.htUser[key] is FloatParameterBase)
							{
								// Float and integer values are already strings and are shown
								// unformatted.
								string val = ((FloatParameterBase)this.htUser[key]).Value;
								string Unit = ((FloatParameterBase)this.htUser[key]).Unit;
								TextTreeNode n = null;
								if (Unit == "")
									n = new TextTreeNode(path[level] + " = " + val);
								else
									n = new TextTreeNode(path[level] + " (" + Unit + ") = " + val);

								n.TextBox.Text = val;
								n.Name=key;
								newParent.Nodes.Add(n);
								n.ImageIndex = 2;
								n.SelectedImageIndex = 2;
								if (((IParameter)htUser[key]).Value != ((IParameter)htDevice[key]).Value)
								{
									n.ForeColor = this.ForeColorHighlighted;
									settingsTree.ColorParentNodes(n);
								}
							}
							else if (this.htUser[key] is IntegerParameterBase)
							{
								string val = ((IntegerParameterBase)this.htUser[key]).Value;
								string Unit = ((IntegerParameterBase)this.htUser[key]).Unit;
								TextTreeNode n = null;
								if (Unit == "")
									n = new TextTreeNode(path[level] + " = " + val);
								else
									n = new TextTreeNode(path[level] + " (" + Unit + ") = " + val);

								n.TextBox.Text = val;
								n.Name=key;
								newParent.Nodes.Add(n);
								n.ImageIndex = 2;
								n.SelectedImageIndex = 2;
								if (((IParameter)htUser[key]).Value != ((IParameter)htDevice[key]).Value)
								{
									n.ForeColor = this.ForeColorHighlighted;
									settingsTree.ColorParentNodes(n);
								}
							}
						}
					}
				}
				catch
				{
					//just skip
				}
			}
			
			settingsTree.EndUpdate();
			// The editor controls are hidden after a rebuild, so none stays open over a replaced
			// node.
			settingsTree.HideComboBox();
			settingsTree.HideTextBox();
			// Save and cancel are enabled only when the user config differs from the stored config
			// by CompareEquals.
			if (myHcdInfo.getHcdDevice(currentDeviceID).UserConfig.Parameters.CompareEquals(myHcdInfo.getHcdDevice(currentDeviceID).StoredConfig.Parameters))
			{
				this.saveButton.Enabled=false;
				this.cancelButton.Enabled=false;
				
			}
			else
			{
				this.saveButton.Enabled=true;
				this.cancelButton.Enabled=true;
			}
		}
		
		/// <summary>
		/// Same traversal as FillTree, but with plain TreeNode leaves: no editors, units, icons or
		/// highlighting, and ExpandAll in place of Expand.
		/// </summary>
		private void FillTreeWithCheck()
		{
			settingsTreeWithCheck.BeginUpdate();
			settingsTreeWithCheck.Nodes.Clear();
			
			string key = "";
			TreeNode newParent = null;
			
			foreach(object key2 in this.schemaOrder)
			{
				key = key2.ToString();

				try
				{
					string[] path = null;

					if (this.htUser[key] is EnumeratedParameterBase)
					{
						if (((EnumeratedParameterBase)this.htUser[key]).DisplayFullPath == "")
							continue;
						path = ((EnumeratedParameterBase)this.htUser[key]).DisplayFullPath.Split(',');
					}
					else if (this.htUser[key] is StringParameterBase)
					{
						if (((StringParameterBase)this.htUser[key]).DisplayFullPath == "")
							continue;
						path = ((StringParameterBase)this.htUser[key]).DisplayFullPath.Split(',');
					}
					else if (this.htUser[key] is FloatParameterBase)
					{
						if (((FloatParameterBase)this.htUser[key]).DisplayFullPath == "")
							continue;
						path = ((FloatParameterBase)this.htUser[key]).DisplayFullPath.Split(',');
					}
					else if (this.htUser[key] is IntegerParameterBase)
					{
						if (((IntegerParameterBase)this.htUser[key]).DisplayFullPath == "")
							continue;
						path = ((IntegerParameterBase)this.htUser[key]).DisplayFullPath.Split(',');
					}

					for (int level = 0; level < path.GetLength(0); level++)
					{
						if (level == 0)
						{
							TreeNode n = new TreeNode(path[level]);
							bool found = false;
							for (int i = 0; i < settingsTreeWithCheck.Nodes.Count; i++)
							{
								if (settingsTreeWithCheck.Nodes[i].Text == n.Text)
								{
									found = true;
									n = settingsTreeWithCheck.Nodes[i];
									break;
								}
							}
							if (found)
							{
								newParent = n;
								// ExpandAll opens the reused node's whole subtree, not just the
								// node itself.
								if (newParent.Level == 0)	// top node, put all top nodes as expanded by default or by user
									newParent.ExpandAll();
							}
							else
							{
								settingsTreeWithCheck.Nodes.Add(n);
								newParent = n;
							}
							
						}
						else if (level < (path.GetLength(0) - 1))
						{
							TreeNode n = new TreeNode(path[level]);
							bool found = false;
							for (int i = 0; i < newParent.Nodes.Count; i++)
							{
								if (newParent.Nodes[i].Text == n.Text)
								{
									found = true;
									n = newParent.Nodes[i];
									break;
								}
							}
							if (found)
							{
								newParent = n;
								if (newParent.Level == 1)	// second nodes, put all sencond nodes as expanded by default or by user
									newParent.ExpandAll();
							}
							else
							{
								newParent.Nodes.Add(n);
								newParent = n;
							}
						}
						else
						{
							if (this.htUser[key] is EnumeratedParameterBase)
							{
								int val = Convert.ToInt16(((EnumeratedParameterBase)this.htUser[key]).Value);
								int value = Array.IndexOf(((EnumeratedParameterBase)this.htUser[key]).Positions, val.ToString());
								string Text = ((EnumeratedParameterBase)this.htUser[key]).EnumeratedValues[value];
								// Unlike FillTree, the unit is left out of the label.
								TreeNode n = new TreeNode(path[level] + " = " + Text);
								n.Name=key;
								newParent.Nodes.Add(n);
							}
							else if (this.htUser[key] is StringParameterBase)
							{
								string val = ((StringParameterBase)this.htUser[key]).Value;
								if (((StringParameterBase)this.htUser[key]).Type == StringParameterBase.StringType.Password)
									val = new string('*', val.Length);
								TreeNode n = new TreeNode(path[level] + " = " + val);
								n.Name=key;
								newParent.Nodes.Add(n);
							}
							else if (this.htUser[key] is FloatParameterBase)
							{
								string val = ((FloatParameterBase)this.htUser[key]).Value;
								TreeNode n = new TreeNode(path[level] + " = " + val);
								n.Name=key;
								newParent.Nodes.Add(n);
							}
							else if (this.htUser[key] is IntegerParameterBase)
							{
								string val = ((IntegerParameterBase)this.htUser[key]).Value;
								TreeNode n = new TreeNode(path[level] + " = " + val);
								n.Name=key;
								newParent.Nodes.Add(n);
							}
						}
					}
				}
				catch
				{
					//just skip
				}
			}
			
			settingsTreeWithCheck.EndUpdate();
			
			// Check boxes are switched on only after the nodes are built.
			settingsTreeWithCheck.CheckBoxes = true;        
			
			// The setup file lives in the current device's work directory. If it is missing, every
			// node stays unchecked.
			string userPath = System.IO.Path.Combine(myHcdInfo.getHcdDevice(currentDeviceID).WorkDirectory, MainForm.configSetupFile);
			if (File.Exists(userPath))
			{
				ArrayList array = new ArrayList();
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities in the file are not fetched.
				doc.XmlResolver = null;
				doc.Load(userPath);
				// Every SettingKey element is collected, wherever it sits in the document.
				XmlNodeList nodeList = doc.GetElementsByTagName("SettingKey");
				for (int j=0; j<nodeList.Count; j++)
				{
					array.Add(nodeList[j].InnerText);
				}
				if(array.Count>0)
				{                    
                    // Setting Checked fires AfterCheck, and this flag stops that handler from
                    // cascading to children while saved checks are restored. It is reset
                    // afterwards so user clicks cascade again.
                    loadNodeFromSetupFile = true;
					TreeNodeCollection nodes = settingsTreeWithCheck.Nodes;
					foreach (TreeNode n in nodes)
					{
						CheckNode(n, array);
					}
                    loadNodeFromSetupFile = false;
				}
			}
			
			// The setup buttons are enabled whether or not a setup file was found.
			saveSetupButton.Enabled=true;
			cancelSetupButton.Enabled=true;
		}
 		#endregion

		#region settingsTree event handlers


        /// <summary>
        /// Collapsing sets both indexes to 0 and expanding sets both to 1, so the icon follows the
        /// node state whether or not it is selected.
        /// </summary>
        private void settingsTree_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            settingsTree.BeginUpdate();
         
            e.Node.ImageIndex = 0;
            e.Node.SelectedImageIndex = 0;

            settingsTree.EndUpdate();
        }

        private void settingsTree_AfterExpand(object sender, TreeViewEventArgs e)
        {
            settingsTree.BeginUpdate();
            
            e.Node.ImageIndex = 1;
            e.Node.SelectedImageIndex = 1;

            settingsTree.EndUpdate();
        }

		/// <summary>
		/// Returns true when the caller may go on: there is no pending specific change, the user
		/// declined to save (which drops the change flag), or the save succeeded. It returns false
		/// only when the user chose to save and saveEditTable failed. A result of "1" is treated as
		/// the Yes button.
		/// </summary>
		private bool checkEditTable()
		{
			if (this.specificSettingChanged)
			{
				string result= CustomMessageBox2.ShowBox(this,Globals.GetString("Dialog_Message_SaveChangedSetting"),  Globals.GetString("General_String_Warning"),"warning",
					Globals.GetString("MsgBox_Button_Yes"),Globals.GetString("MsgBox_Button_No"));
				if (result == "1")
				{
					bool save =this.saveEditTable();
					if(save)
						return true;
					else
						return false;
				}
				else
				{
					this.specificSettingChanged=false;
					return true;
                }
			}
			else
			{
				return true;
			}
		}
        
		/// <summary>
		/// The selected icon is forced to match the normal icon. For example, a new folder with
		/// ImageIndex 0 shows 0 when selected instead of the 1 set in FillTree.
		/// </summary>
		private void settingsTree_AfterSelect(object sender, TreeViewEventArgs e)
		{       
			settingsTree.BeginUpdate();
            
			e.Node.SelectedImageIndex = e.Node.ImageIndex;
            
			settingsTree.EndUpdate();
		}

		#endregion

		#region setupSettingTree event handlers

		/// <summary>
		/// Recursively checks every descendant, depth first, leaving t itself unchanged.
		/// </summary>
		public void checkChildNodes(TreeNode t)
		{
			for (int i=0; i<t.Nodes.Count; i++)
			{
				t.Nodes[i].Checked = true;
				if (t.Nodes[i].Nodes.Count>0)
					checkChildNodes(t.Nodes[i]);                
			}
		}

		/// <summary>
		/// Mirror of checkChildNodes: unchecks every descendant of t.
		/// </summary>
		public void clearChildNodes(TreeNode t)
		{
			for (int i=0; i<t.Nodes.Count; i++)
			{
				t.Nodes[i].Checked=false;
				if (t.Nodes[i].Nodes.Count>0)
					clearChildNodes(t.Nodes[i]);                
			}
		}
				
		private void settingsTreeWithCheck_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Only nodes with children cascade, and only outside the setup-file restore, so
			// restored checks keep exactly the saved set.
			if (!loadNodeFromSetupFile && e.Node.Nodes.Count > 0)
			{
				if (e.Node.Checked)
				{
					checkChildNodes(e.Node);
				}
				else
				{
					clearChildNodes(e.Node);
				}
            }
		}
		
		/// <summary>
		/// Cancelling every selection leaves checking as the only way to interact with this tree.
		/// </summary>
		private void settingsTreeWithCheck_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Cancels the upcoming event.
			e.Cancel = true;
		}

		private void settingsTreeWithCheck_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Resets the node's back colour to the form's own.
			e.Node.BackColor = this.BackColor;
		}


		#endregion
	}
}
