/*
 * An abstract option set owns a list of holders that subclasses fill. Init then subscribes to each
 * holder, so every install or removal is reported through the set's Change event. A batch update
 * holds those events back and raises a single event at the end if anything changed; CopyData and
 * LoadXml use this around their many installs. Port and feature flags come from joining the
 * Contribution strings of installed options and counting keywords. Installed options are saved as
 * XML under their short class names and restored by matching those names against
 * GetSupportedOptions.
 */
using System;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	public abstract class OptionSetBase
	{
		public abstract IOption[] GetSupportedOptions();
		public abstract IOption[] GetInstallableOptions();
		public abstract void ManageParameters(ParameterCol parameters);

		private OptionHoldersList _optionHolders = new OptionHoldersList();
		protected int _maxDualCards = 1;

		public event ChangeEventHandler Change;

		public OptionSetBase()
		{
		}

		/// <summary>
		/// Subscribes only to holders already in OptionHolders, so a subclass must add all its
		/// holders before calling it. A holder added later never raises the set's Change.
		/// </summary>
		protected void Init()
		{
			foreach(HolderBase holder in OptionHolders)
			{
				holder.Change += new OptionEventHandler (OptionHolder_Change);
			}
		}
				
		private bool _batchUpdate = false;
		private bool _changedByBatchUpdate = false;
		/// <summary>
		/// Batches do not nest: the first EndBatchUpdate ends the batch, and beginning again clears
		/// any pending change.
		/// </summary>
		public void BeginBatchUpdate()
		{
			_batchUpdate = true;
			_changedByBatchUpdate = false;
		}
		public void EndBatchUpdate()
		{
			bool batchUpdate = _batchUpdate;
			_batchUpdate = false;

			// Fires one event with empty ChangeEventArgs, and only if some holder changed while
			// the batch was open. Without a prior BeginBatchUpdate it does nothing.
			if (batchUpdate && _changedByBatchUpdate)
			{
				OnChange(this, new ChangeEventArgs());
			}
		}
		
		public bool Changed
		{
			get
			{
				bool changed = false;
				foreach (HolderBase oh in OptionHolders)
				{
					// True when any holder changed since its last reset; ResetChangedStatus clears
					// these same per-holder flags.
					changed = changed || oh.Changed;
				}

				return changed;
			}
		}

		public void ResetChangedStatus()
		{
			foreach (HolderBase oh in OptionHolders)
			{
				oh.ResetChangedStatus();
			}
		}

		/// <summary>
		/// Getter access method for OptionHolderSet.
		/// </summary>
		public OptionHoldersList OptionHolders
		{
			get
			{
				return _optionHolders;
			}
		}

		public IOption[] GetInstalledOptions()
		{
			OptionsList list = new OptionsList();

			foreach (IHolder holder in OptionHolders)
			{
				if (!holder.IsFree)
				{
					list.Add(holder.GetInstalledOption());
				}
			}

			return (IOption[])list.ToArray();
		}

		/// <summary>
		/// Same scan as GetInstalledOptions, in holder order, but keeps the list so callers can use
		/// Exists and Contains.
		/// </summary>
		public OptionsList GetInstalledOptionsList()
		{
			OptionsList list = new OptionsList();

			foreach (IHolder holder in OptionHolders)
			{
				if (!holder.IsFree)
				{
					list.Add(holder.GetInstalledOption());
				}
			}

			return list;
		}
		
		protected void OnChange(object sender, ChangeEventArgs e)
		{
			// While batching, the event is only remembered. EndBatchUpdate later reports it once,
			// without the holder that caused it.
			if (!_batchUpdate)
			{
				if (Change != null)
				{
					Change(sender, e);
				}
			}
			else
			{
				_changedByBatchUpdate = true;
			}
		}

		public IPrinthead GetPrinthead()
		{
			IPrinthead printhead = null;
			// Stops at the first PrintheadHolder whether or not it is filled; null means that
			// holder is empty or none exists.
			foreach (IHolder holder in OptionHolders)
			{
				if (holder is PrintheadHolder)
				{
					if (holder.IsFree)
					{
						break;
					}
					else
					{
						printhead = (IPrinthead)holder.GetInstalledOption();
						break;
					}
				}
			}
			return printhead;
		}

		public int GetRamSize()
		{
			int ramSize = 0;
			
			// Sums Size over every filled RAM holder; e.g. modules of 8 and 16 give 24, and no
			// modules give 0.
			foreach (IHolder holder in OptionHolders)
			{
				if (holder is RamSimmHolder)
				{
					if (!holder.IsFree)
					{
						ramSize += ((IMemory)holder.GetInstalledOption()).Size;
					}
				}
			}
			return ramSize;
		}

		public int GetFlashSize()
		{
			int flashSize = 0;			
			foreach (IHolder holder in OptionHolders)
			{
				if (holder is FlashSimmHolder)
				{
					if (!holder.IsFree)
					{
						flashSize += ((IMemory)holder.GetInstalledOption()).Size;
					}
				}
			}
			return flashSize;
		}

		public bool IsUart1Active
		{
			// UART1 is always reported. Each further port needs one more "UART" occurrence in the
			// joined contributions, so two UART entries make UART2 and UART3 active but not UART4.
			get { return true;}
		}
		public bool IsUart2Active
		{
			get { return CountOccurences(GetContribution(), "UART") >= 1;}
		}
		public bool IsUart3Active
		{
			get { return CountOccurences(GetContribution(), "UART") >= 2;}
		}
		public bool IsUart4Active
		{
			get { return CountOccurences(GetContribution(), "UART") >= 3;}
		}
		public bool IsUart5Active
		{
			get { return CountOccurences(GetContribution(), "UART") >= 4;}
		}
		public bool IsLanActive
		{
			// This flag and the ones below require exactly one occurrence of their keyword. The
			// keyword is passed to Regex as a pattern, so it must contain no special characters.
			get { return CountOccurences(GetContribution(), "LAN") - CountOccurences(GetContribution(), "WLAN") == 1; }
		}
		public bool IsWlanActive
		{
			get { return CountOccurences(GetContribution(), "WLAN") == 1; }
		}
		public bool IsRfidActive
		{
			get { return CountOccurences(GetContribution(), "RFID") == 1; }
		}
		public bool Is200dpi
		{
			get { return CountOccurences(GetContribution(), "200DPI") == 1; }
		}
		public bool Is300dpi
		{
			get { return CountOccurences(GetContribution(), "300DPI") == 1; }
		}

		/// <summary>
		/// Equality is by option types only: the counts must match and every type in each set must
		/// appear in the other. Instances and holder positions are ignored. An object of a
		/// different runtime type is never equal.
		/// </summary>
		public bool CompareEquals(object obj)
		{
			bool equal = false;
			if (obj.GetType() == this.GetType())
			{				
				OptionsList otherOptions = ((OptionSetBase)obj).GetInstalledOptionsList();
				OptionsList thisOptions = this.GetInstalledOptionsList();

				if (otherOptions.Count == thisOptions.Count)
				{
					bool isDiff = false;					
					foreach (IOption option in otherOptions)
					{
						if (!thisOptions.Exists(option.GetType()))
						{
							isDiff = true;
						}
					}

					if (!isDiff)
					{
						foreach (IOption option in thisOptions)
						{
							if (!otherOptions.Exists(option.GetType()))
							{
								isDiff = true;
							}
						}					
						if (!isDiff)
						{
							equal = true;
						}
					}
				}
			}

			return equal;
		}

		public void	CopyData(OptionSetBase options)
		{
			// Copying a set onto itself is skipped. Otherwise holders are paired by index, so both
			// sets must list their holders in the same order.
			if (!options.Equals(this))
			{
				try
				{
					BeginBatchUpdate();

					// Checked inside the batch and the try, so a type mismatch reaches the caller
					// wrapped in the generic copy error.
					if (options.GetType() != this.GetType())
					{
						throw new ApplicationException("Can not copy between different types of OptionSet.");
					}
					for (int i=0; i<OptionHolders.Count; i++)
					{
						IOption opt = options.OptionHolders[i].GetInstalledOption();
						HolderBase oh = OptionHolders[i];
						if (!oh.IsFree)
						{
							oh.UnInstall();
						}
						if (!(opt==null))
						{
							// The same option instance ends up installed in both sets; nothing is
							// cloned.
							oh.Install(opt);
						}
					}
				}
				catch (Exception ex)
				{
					throw new ApplicationException(string.Format("Error: Can't copy options.\n{0}",ex));
				}
				finally
				{
					// Runs even after a failure, so listeners get one Change for whatever part of
					// the copy was applied.
					EndBatchUpdate();
				}
			}
		}

		/// <summary>
		/// Joins the Contribution of each filled holder in holder order with commas; e.g. "UART"
		/// and "LAN" give "UART,LAN". The result is empty when nothing is installed.
		/// </summary>
		private string GetContribution()
		{
			StringBuilder buff = new StringBuilder();
			foreach (IHolder holder in OptionHolders)
			{
				if (!holder.IsFree)
				{
					if (buff.Length >0)
					{ 
						buff.Append(",");
					}
					buff.Append(holder.GetInstalledOption().Contribution);
				}
			}
			return buff.ToString();
		}

		private int CountOccurences(string text, string subText)
		{
			int count = 0;
			// Counts non-overlapping regular-expression matches of subText in text.
			count = Regex.Matches(text, subText).Count;
			return count;
		}

		private void OptionHolder_Change (object sender, EventArgs e)
		{
			// Re-raises a holder change as a set change that carries the holder.
			if (sender is IHolder)
			{
				IHolder opt = (IHolder)sender;
				OnChange(this, new ChangeEventArgs(opt));
			}
		}


		public void LoadXml(string xml)
		{
			try
			{
				BeginBatchUpdate();
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the XML are not
				// fetched.
				doc.XmlResolver = null;

				// A parse error here goes to the outer catch before anything is cleared, so the
				// set keeps its options.
				doc.LoadXml(xml);

				// Finds the first Options element anywhere in the document; without one, the
				// current options stay untouched.
				XmlNode node = doc.SelectSingleNode("//Options");

				if (node != null)
				{
					// Existing options are cleared only after an Options element is found, so an
					// empty Options element leaves the set empty.
					foreach (HolderBase holder in this.OptionHolders)
					{
						if (!holder.IsFree)
						{
							holder.UnInstall();
						}
					}

					IOption[] availOptions = GetSupportedOptions();

					node = node.FirstChild;

					while (node != null)
					{
						if (node.Name == "Option")
						{
							try
							{
								// An Option element without a Name attribute throws here, and the
								// inner catch skips just that element.
								string name = node.Attributes.GetNamedItem("Name").Value;
								
								string data = null;
								if (node.FirstChild != null)
								{
									data = node.FirstChild.Value;
								}

								IOption option = null;

								// Names are compared with short class names, as GetXML writes
								// them, and unknown names are ignored.
								option = GetOptionByTypeName(name, availOptions);


								if (option != null)
								{
									OptionHolders.ForcedInstall(option);
								}

							}
							catch(Exception)
							{
							}
						}
						node = node.NextSibling;
					}

				}
			}
			catch (Exception) 
			{
			}
			finally
			{
				EndBatchUpdate();
			}
		}

		private IOption GetOptionByTypeName(string typeName, IOption[] options)
		{
			IOption opt  = null;
			foreach (IOption option in options)
			{
				if (option.GetType().Name.Equals(typeName))
				{
					opt = option;
					break;
				}
			}
			return opt;
		}

		public string GetXML()
		{
			StringWriter buff = new StringWriter();
		
			// Each installed option becomes an empty Option element carrying only its short class
			// name, which LoadXml matches later.
			XmlTextWriter xw = new XmlTextWriter(buff);

			try
			{
				xw.Formatting = Formatting.Indented;

				xw.WriteStartDocument();

				xw.WriteStartElement("Options");
				OptionBase opt;
				foreach (IOption option in GetInstalledOptions())
				{
					// Requires every installed option to derive from OptionBase. If one does not,
					// the catch swallows the error and the text written so far is returned.
					opt = (OptionBase)option;
					xw.WriteStartElement("Option");
					xw.WriteAttributeString("Name", opt.GetType().Name);
					xw.WriteEndElement();
				}

				xw.WriteEndElement();

				xw.WriteEndDocument();
			}
			catch (Exception)
			{
			}
			finally
			{
				buff.Close();
			}

			// A StringWriter reports UTF-16, so the declaration is rewritten to name UTF-8 in the
			// returned string.
			return buff.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
		}

		/// <summary>
		/// Scans the assembly that calls this method, not this one. It creates one instance of each
		/// OptionBase subclass by name. IsSubclassOf excludes OptionBase itself.
		/// </summary>
		public static OptionsList GetOptionsInAssembly()
		{
			OptionsList list = new OptionsList();

			Assembly assembly = Assembly.GetCallingAssembly();
			
			Type[] types = assembly.GetTypes();

			foreach(Type type in types)
			{
				if (type.IsSubclassOf(typeof(OptionBase)))
				{
					list.Add((IOption)assembly.CreateInstance(type.FullName));
				}
			}

			return list;
		}

	}

	/// <summary>
	/// Class holding access to a List of IOptions.
	/// </summary>
	public class OptionsList
	{
		private ArrayList _list = null;

		public OptionsList()
		{
			_list = new ArrayList();
		}

		public OptionsList(IOption[] optionsArray)
		{
			_list = new ArrayList(optionsArray);
		}

		public int Add(IOption option)
		{
			return _list.Add(option);
		}

		public void Remove(IOption option)
		{
			_list.Remove(option);
		}
		
		/// <summary>
		/// Looks for this object through Equals, as ArrayList.IndexOf does.
		/// </summary>
		public bool Exists(IOption option)
		{
			if (_list.IndexOf(option) != -1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Matches the exact runtime type; subclasses do not count.
		/// </summary>
		public bool Exists(Type type)
		{
			bool exists = false;
			foreach(IOption option in this)
			{
				if (option.GetType() == type)
				{
					exists = true;
					break;
				}
			}
			return exists;
		}
		/// <summary>
		/// Returns how many options have this short class name, e.g. 2 for two instances of one
		/// class.
		/// </summary>
		public int Contains (string typeName)
		{
			int count = 0;
			foreach (IOption option in this)
			{
				if (option.GetType().Name.Equals(typeName))
				{
					count++;
				}
			}
			return count;
		}

		public IOption GetOptionByTypeName (string typeName)
		{
			IOption opt = null;
			foreach (IOption option in this)
			{
				if (option.GetType().Name.Equals(typeName))
				{
					opt = option;
					break;
				}
			}
			return opt;
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		/// <summary>
		/// Indexer for IOptions.
		/// </summary>
		public IOption this[int index]
		{
			get{return (IOption)_list[index];}
		}
		
		public int Count
		{
			get
			{
				return _list.Count;
			}
		}

		/// <summary>
		/// The array's element type is IOption, so callers can cast the result to IOption[].
		/// </summary>
		public Array ToArray()
		{
			return _list.ToArray(typeof(IOption));
		}
	}
}
