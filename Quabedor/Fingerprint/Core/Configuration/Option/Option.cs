/*
 * Models hardware options that sit in typed slots of a printer configuration. A holder accepts
 * only an option whose GetOptionHolderType equals the holder's own runtime type. It keeps one
 * installed option and a changed flag, and raises Change on install or removal. OptionSetBase owns
 * an OptionHoldersList and subscribes to its holders in Init. It turns holder changes into
 * ChangeEventArgs, held back during a batch, and derives capability flags by searching the
 * comma-joined Contribution strings of installed options. It saves and restores the installation
 * as Option elements named by simple type name, and OptionsList wraps an ArrayList with type-based
 * lookups.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Quabedor.Fingerprint.Core.Configuration.Option
{
    #region OPTION HOLDER

    #region Option Holder Abstract Class

    /// <summary>
    /// Base Option Holder for all Options.
    /// </summary>
    public abstract class HolderBase : IHolder
    {
        /// <summary>
        /// Null while the holder is free; set only by Install and cleared by UnInstall.
        /// </summary>
        private IOption _option;
        /// <summary>
        /// Set by OnChange on every install or removal and cleared only by ResetChangedStatus.
        /// </summary>
        private bool _changed;

        /// <summary> Called when the Holder is modified. </summary>
        public event OptionEventHandler Change;

        // Internal constructor for internal use only
        internal HolderBase() { }

        #region Public Members
        public bool Changed
        {
            get { return _changed; }
        }

        public void ResetChangedStatus()
        {
            _changed = false;
        }

        /// <summary>
        /// Filters the given array to options whose holder type matches this holder, keeping their
        /// order; an empty input returns an empty array.
        /// </summary>
        public IOption[] SelectCompatibleOptions(IOption[] options)
        {
            OptionsList optionList = new OptionsList();
            foreach (IOption option in options)
            {
                if (IsCompatible(option))
                {
                    optionList.Add(option);
                }
            }
            return (IOption[])optionList.ToArray();
        }

        public IOption GetInstalledOption()
        {
            return _option;
        }

        public bool IsFree
        {
            get { return _option == null; }
        }

        public bool IsCompatible(IOption option)
        {
            // Types must be exactly equal: an option that declares a base holder type does not fit
            // a derived holder, and the reverse is also true.
            return GetType().Equals(option.GetOptionHolderType());
        }

		public void Install(IOption option)
		{
			// Install never replaces an occupied slot; a caller that wants replacement must
			// UnInstall first, as ForcedInstall does.
			if (!IsFree || !IsCompatible(option))
				throw new OptionException("Option Holder is not free.");

			_option = option;

			OnChange();
		}

		public void UnInstall()
		{
			if (IsFree)
				throw new OptionException("Option Holder is free.");

			_option = null;

			OnChange();
		}
		#endregion

		#region Protected Virtual Members
		protected virtual void OnChange()
		{
			// The holder is marked changed before notifying, so a handler that reads Changed
			// already sees true.
			_changed = true;

			if (Change != null)
			{
				Change(this, new System.EventArgs());
			}
		}
		#endregion
	}
	#endregion

	#region List
	public class OptionHoldersList
	{
		private ArrayList _holderList = new ArrayList();

		#region Internal constructor for internal use only
		internal OptionHoldersList() {}
		#endregion

		/// <summary>
		/// Holder order matters: the first-match searches here and the index-based copying in
		/// OptionSetBase.CopyData depend on it.
		/// </summary>
		public int Add(HolderBase optionHolder)
		{
			return _holderList.Add(optionHolder);
		}

		internal void Remove(HolderBase optionHolder)
		{
			_holderList.Remove(optionHolder);
		}

		[Obsolete]
		internal bool Exists(HolderBase optionHolder)
		{
			if (_holderList.IndexOf(optionHolder) != -1)
			{
				return true;
			}
			return false;
		}

		public IHolder[] GetCompatibleHolders(IOption option)
		{
			ArrayList optionList = new ArrayList();

			foreach(HolderBase item in this)
			{
				if (item.IsCompatible(option))
				{
					optionList.Add(item);
				}
			}
			// A typed array is built so that the cast to IHolder[] succeeds.
			return (IHolder[])optionList.ToArray(typeof(IHolder));
		}

		public IHolder GetFirstFreeOptionHolder(IOption option)
		{
			HolderBase optionHolder = null;

			foreach(HolderBase item in this)
			{
				// Holders are scanned in insertion order; null is returned when none is both free
				// and compatible.
				if (item.IsFree && item.IsCompatible(option))
				{
					optionHolder = item;
					break;
				}
			}

			return optionHolder;
		}

		public IHolder GetOptionHolderByOption(IOption option)
		{
			HolderBase optionHolder = null;

			foreach(HolderBase item in this)
			{
				// Matches on the installed option's exact type, not on the instance, so any holder
				// carrying an option of the same class is found.
				if (!item.IsFree && item.GetInstalledOption().GetType() == option.GetType())
				{
					optionHolder = item;
					break;
				}
			}

			return optionHolder;
		}

		/// <summary>
		/// Prefers the first free compatible holder; if all of them are occupied, the first
		/// compatible holder's option is removed and replaced. Example: with two occupied
		/// RamSimmHolder slots, an option whose holder type is RamSimmHolder evicts the one in the
		/// first slot. With no compatible holder the call does nothing.
		/// </summary>
		public void ForcedInstall(IOption option)
		{
			IHolder optionHolder = null;

			IHolder[] compatibleHolders = GetCompatibleHolders(option);
			foreach(IHolder holder in compatibleHolders)
			{
				HolderBase holder2 = (HolderBase)holder;
				if (holder2.IsFree)
				{
					optionHolder = holder2;
					break;
				}
			}

			if(optionHolder == null && compatibleHolders.Length > 0)
			{
				optionHolder = compatibleHolders[0];
			}

			if (optionHolder == null)
			{
				return;
			}

			if (!optionHolder.IsFree)
			{
				optionHolder.UnInstall();
			}

			optionHolder.Install(option);
		}

		/// <summary>
		/// Removes the first installed option of the same type; does nothing when none is
		/// installed.
		/// </summary>
		public void ForcedUnInstall(IOption option)
		{
			IHolder optionHolder = GetOptionHolderByOption(option);

			if (optionHolder !=null)
			{
				optionHolder.UnInstall();
			}
		}

		public IEnumerator GetEnumerator()
		{
			return _holderList.GetEnumerator();
		}

		public HolderBase this[int index]
		{
			get
			{
				return (HolderBase)_holderList[index];
			}
		}

		public int Count
		{
			get
			{
				return _holderList.Count;
			}
		}
	}
	#endregion
	
	#region Options
	/// <summary>
	/// Empty subclasses whose distinct types are what IsCompatible and the GetPrinthead, GetRamSize
	/// and GetFlashSize filters match on.
	/// </summary>
	public class PrintheadHolder : HolderBase 
	{
		public PrintheadHolder() 
		{
		}
	}
	
	public class RamSimmHolder : HolderBase 
	{
		public RamSimmHolder() 
		{
		}
	}
	
	public class FlashSimmHolder : HolderBase 
	{
		public FlashSimmHolder() 
		{
		}
	}

	public class RtcHolder : HolderBase 
	{
		public RtcHolder() 
		{
		}
	}

	public class InterfaceBoardHolder : HolderBase 
	{
		public InterfaceBoardHolder() 
		{
		}
	}

	public class BluetoothHolder : HolderBase 
	{
		public BluetoothHolder() 
		{
		}
	}

	public class NicBoardHolder : HolderBase 
	{
		public NicBoardHolder() 
		{
		}
	}
	#endregion
	#endregion

	#region OPTION

	#region Abstract Option Class

	public abstract class OptionBase : IOption, IDetectOption
	{
		private string _info;

		#region IOption Members

		public virtual string Info
		{
			get
			{
				return _info;
			}
		}

		public abstract string Name
		{
			get;
		}

		public abstract string Contribution
		{
			get;
		}

		public abstract Type GetOptionHolderType();

		#endregion

		#region Constructors
	
		public OptionBase()
		{
			// Default text returned by Info when the info-taking constructor is not used.
			_info = "No information available.";
		}

		public OptionBase(string info)
		{
			_info = info; 
		}
		#endregion

		public OptionBase CreateInstance()
		{
			// Creates a new object of this option's concrete type through its assembly by full
			// type name, which relies on a public parameterless constructor.
			return (OptionBase)this.GetType().Assembly.CreateInstance(this.GetType().FullName);
		}

		#region IDetectOption Members

		public virtual string QueryExp
		{
			get
			{
				// Builds a multi-line query in which each command ends with a carriage return;
				// subclasses may override it and interpret the answer in EvaluateQueryReply.
				StringBuilder sb = new StringBuilder();
			
				// Firmware Version
				sb.Append("?\"!fw:\"+VERSION$(0)\r");
				// MCS ID
				sb.Append("?\"!mcsid:\";:RUN\"uname -a\"\r");
				// Printer Model
				sb.Append("?\"!model:\"+VERSION$(1)\r");
				// Printhead Technology
				sb.Append("?\"!printhead:\";sysvar(21);sysvar(22)\r");
				// Environment Settings
				sb.Append("?\"!env:\":RUN\"getenv\"\r");
				// List of devices in /dev (serial/lpt/flash/ram/...)
				sb.Append("?\"!devices:\":RUN\"lsdev\"\r");
				// Memory infos
				sb.Append("?\"!meminfo:\":RUN\"meminfo\"\r");
				// Partition infos
				sb.Append("?\"!partinfo:\":RUN\"partinfo\"\r");
				// Network conf
				sb.Append("?\"!ifstat:\":RUN\"ifstat\"\r");

				return sb.ToString();
			}
		}

		public virtual bool Browsable
		{
			get
			{
				return true;
			}
		}

        public abstract int EvaluateQueryReply(String reply);

		#endregion
	}

	#endregion
	
	#region Exception
	public class OptionException : ApplicationException 
	{
		public OptionException() : base() 
		{
		}
	
		public OptionException(string message) : base(message) 
		{
		}
	
		public OptionException(string message, Exception inner) : base(message, inner) 
		{
		}
	}
	#endregion
	
	#region Set
	public abstract class OptionSetBase 
	{
		#region Members
		private OptionHoldersList _optionHolders = new OptionHoldersList();
		protected int _maxDualCards = 1;

		public Quabedor.Shared.IDeviceInfo DeviceInfo;

		private bool _batchUpdate;
		private bool _changedByBatchUpdate;

		public event ChangeEventHandler Change;
		#endregion

		#region Constructors

		public OptionSetBase()
		{
		}
		#endregion

		/// <summary>
		/// Derived sets must call this after adding all holders; a holder added later is not
		/// subscribed, and its changes never reach Change.
		/// </summary>
		protected void Init()
		{
			foreach(HolderBase holder in OptionHolders)
			{
				holder.Change	+= new OptionEventHandler(OptionHolder_Change);
			}
		}

		public void BeginBatchUpdate()
		{
			_batchUpdate = true;
			_changedByBatchUpdate = false; 
		}

		public void EndBatchUpdate()
		{
			// Raises one Change with empty arguments if any holder changed since BeginBatchUpdate,
			// and clears the batch flag either way.
			bool setBatchStateToTrue = _batchUpdate;
			_batchUpdate = false;
			if (setBatchStateToTrue && _changedByBatchUpdate)
			{
				OnChange(this, new ChangeEventArgs());
			}
		}

		#region helper functions

		public bool Changed	
		{
			get
			{
				// True if at least one holder was installed into or emptied since its last reset.
				bool changed = false;

				foreach(HolderBase holder in OptionHolders)
				{
					changed = changed || holder.Changed;
				}
				return changed;
			}
		}

		public void ResetChangedStatus()
		{
			foreach(HolderBase holder in OptionHolders)
			{
				holder.ResetChangedStatus();
			}
		}

		public OptionHoldersList OptionHolders
		{
			get
			{
				return _optionHolders;
			}
		}

		public IOption[] GetInstalledOptions()
		{
			// Installed options are returned in holder order with free holders skipped, so the
			// result can be shorter than OptionHolders.Count.
			OptionsList optionsList = new OptionsList();
		
			foreach(IHolder holder in OptionHolders)
			{
				if (!holder.IsFree)
				{
					optionsList.Add(holder.GetInstalledOption());
				}
			}
			return (IOption[])optionsList.ToArray();
		}

		public OptionsList GetInstalledOptionsList()
		{
			OptionsList optionsList = new OptionsList();
		
			foreach(IHolder holder in OptionHolders)
			{
				if (!holder.IsFree)
				{
					optionsList.Add(holder.GetInstalledOption());
				}
			}
			return optionsList;
		}

		protected void OnChange(object sender, ChangeEventArgs e)
		{
			// Outside a batch the event goes to subscribers at once; inside one, it only records
			// that something changed, for EndBatchUpdate.
			if(!_batchUpdate)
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
			IPrinthead si = null;

			// Only the first PrintheadHolder is examined: if that slot is free, the result is null
			// even when a later PrintheadHolder is occupied.
			foreach(IHolder holder in OptionHolders)
			{
				if (holder is PrintheadHolder)
				{
					if (holder.IsFree == false)
					{
						si = (IPrinthead)holder.GetInstalledOption();
					}
					break;
				}
			}
			return si;
		}

		public int GetRamSize()
		{
			// Sums the sizes of the options in every occupied RamSimmHolder, each of which must
			// implement IMemory or the cast throws. Example: occupied slots of sizes 4 and 8 give
			// 12; with none occupied the result is 0.
			int ramSize = 0;

			foreach(IHolder holder in OptionHolders)
			{
				if ( (holder is RamSimmHolder) && (!holder.IsFree))
				{
					ramSize += ((IMemory)holder.GetInstalledOption()).Size;
				}
			}
			return ramSize;
		}

		public int GetFlashSize()
		{
			int flashSize = 0;

			foreach(IHolder holder in OptionHolders)
			{
				if ( (holder is FlashSimmHolder) && (!holder.IsFree))
				{
					flashSize += ((IMemory)holder.GetInstalledOption()).Size;
				}
			}
			return flashSize;
		}

		#endregion

		public bool IsUart1Active
		{
			get
			{
				// Returns true unconditionally; the further UART flags count "UART" in the joined
				// contribution text.
				return true;
			}
		}
		
		public bool IsUart2Active
		{
			get
			{
				// Example: the contribution "UART,UART,LAN" holds two matches, so Uart2 and Uart3
				// are true and Uart4 is false.
				return this.CountOccurences(this.GetContribution(),"UART") >= 1;
			}
		}
		
		public bool IsUart3Active
		{
			get
			{
				return this.CountOccurences(this.GetContribution(),"UART") >= 2;
			}
		}
		
		public bool IsUart4Active
		{
			get
			{
				return this.CountOccurences(this.GetContribution(),"UART") >= 3;
			}
		}
		
		public bool IsUart5Active
		{
			get
			{
				return this.CountOccurences(this.GetContribution(),"UART") >= 4;
			}
		}

		public bool IsLanActive
		{
			get
			{
				// A character other than W must come directly before LAN, so "UART,LAN" matches
				// while "UART,WLAN" does not.
				return System.Text.RegularExpressions.Regex.Match(this.GetContribution(),"[^W]LAN").Success;
			}
		}
		
		public bool IsWlanActive
		{
			get
			{
				// Exactly one match is required, so a contribution that names WLAN twice gives
				// false; the Bluetooth, RFID and DPI flags below follow the same rule.
				return this.CountOccurences(this.GetContribution(),"WLAN") == 1;
			}
		}
	
		public bool IsBluetoothActive
		{
			get
			{
				return this.CountOccurences(this.GetContribution(),"Bluetooth") == 1;
			}
		}
		
		public bool IsRfidActive
		{
			get
			{
				return this.CountOccurences(this.GetContribution(),"RFID") == 1;
			}
		}

		public bool Is200dpi
		{
			get
			{
				return this.CountOccurences(this.GetContribution(),"200DPI") == 1;
			}
		}

		public bool Is300dpi
		{
			get
			{
				return this.CountOccurences(this.GetContribution(),"300DPI") == 1;
			}
		}

		public bool Is400dpi
		{
			get
			{
				return this.CountOccurences(this.GetContribution(),"400DPI") == 1;
			}
		}
		
		/// <summary>
		/// Compares the installed options by type only. Example: installed types A, A, B against A,
		/// B, B compare equal, because both counts are three and every type in each list exists in
		/// the other. A different set class or count fails, and a null obj throws.
		/// </summary>
		public bool CompareEquals(object obj)
		{
			bool result = false;

			if (obj.GetType() == GetType())
			{
				OptionsList optionList = ((OptionSetBase)obj).GetInstalledOptionsList();
				OptionsList myOptionList = this.GetInstalledOptionsList();

				if (optionList.Count == myOptionList.Count)
				{
					bool failure = false;
					foreach (IOption option in optionList)
					{
						if (!myOptionList.Exists(option.GetType()))
						{
							failure = true;
						}
					}

					if (!failure)
					{
						foreach (IOption myOption in myOptionList)
						{
							if (!optionList.Exists(myOption.GetType()))
							{
								failure = true;
							}
						}
						if (!failure)
						{
							result = true;
						}
					}
				}
			}
			return result;
		}

		public void CopyData(OptionSetBase options)
		{
			// Copying a set onto itself is skipped.
			if (!options.Equals(this))
			{
				try 
				{	
					BeginBatchUpdate();

					// This throw happens inside the try, so the caller receives it wrapped in the
					// general "Can't copy options" ApplicationException.
					if (options.GetType() != this.GetType())
					{
						throw new ApplicationException("Can not copy between different types of OptionSet.");
					}

					// Holders are paired by index, so both sets of the same class must build the
					// same holder layout. The source's option objects themselves are installed, so
					// afterwards both sets refer to the same instances.
					for (int i = 0; i < this.OptionHolders.Count; i++) 
					{
						IOption option = options.OptionHolders[i].GetInstalledOption();
						HolderBase myHolder = this.OptionHolders[i];

						if (!myHolder.IsFree) 
						{
							myHolder.UnInstall();
						}
					
						if (option != null)
						{
							myHolder.Install(option);
						}
					}
				}
				catch(Exception e)
				{
					throw new ApplicationException(string.Format("Error: Can't copy options.\n{0}",e.ToString()));
				}
				finally
				{
					EndBatchUpdate();
				}
			}
		}

		#region Private Methods

		private string GetContribution()
		{
			// Joins the Contribution strings of installed options with commas, in holder order.
			// With nothing installed the text is empty, and every flag derived from it except
			// IsUart1Active is false.
			StringBuilder sb = new StringBuilder();

			foreach(IHolder holder in this.OptionHolders)
			{
				if (!holder.IsFree)
				{
					if (sb.Length > 0)
					{
						sb.Append(",");
					}
					sb.Append(holder.GetInstalledOption().Contribution);
				}
			}
			
			return sb.ToString();
		}

		private int CountOccurences(string text, string subText)
		{
			int retVal =0;

			// subText is used as a regular-expression pattern; the fixed words passed in this
			// class contain no special characters.
			retVal = Regex.Matches(text,subText).Count;
			return retVal;
		}

        #endregion

		#region Private EventHandlers
		private void OptionHolder_Change(object sender, System.EventArgs e)
		{
			// The holder is wrapped into ChangeEventArgs with this set as sender, so listeners see
			// the option set rather than the individual holder.
			if (sender is IHolder)
			{
				IHolder holder = (IHolder)sender;
				OnChange(this,new ChangeEventArgs(holder));
			}
		}
		#endregion

		public void LoadXml(string xml)
		{
			try
			{
				BeginBatchUpdate();
				
				// Open XML document
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xml);
				
				// Open subnode with settings
				XmlNode subNode = doc.SelectSingleNode("//Options");
				// Without an Options element nothing is uninstalled, and the current installation
				// stays as it is.
				if (subNode != null)
				{
					// reset all holders
					foreach(HolderBase item in OptionHolders)
					{
						if (!item.IsFree)
						{
							item.UnInstall();
						}
					}

					// assign options supported by this printer
					IOption[] supportedOptions = GetSupportedOptions();

					// Get First Option Tag
					subNode = subNode.FirstChild;
					// Continue until last option tag
					while (subNode != null) 
					{
						// Check if Option embedded
						if (subNode.Name == "Option") 
						{
							// An Option element that lacks a Name attribute or fails to install is
							// skipped silently, and the later elements are still processed.
							try
							{
								// read option type name from xml
								string optionTypeName = subNode.Attributes.GetNamedItem("Name").Value;

								if (subNode.FirstChild != null)
								{
									string activeValue = subNode.FirstChild.Value;
								}

								// locate option by his type name inside option list
								IOption option = GetOptionByTypeName(optionTypeName, supportedOptions);
							
								// if option was found it will be installed
								if (option != null)
								{
									// Installation goes through ForcedInstall, so when there are
									// more Option elements than free compatible slots, later ones
									// replace earlier ones in the first compatible holder.
									OptionHolders.ForcedInstall(option);
								}


							} 
							catch(Exception) 
							{
							}
						}
						subNode = subNode.NextSibling;
					}
				}
			}
			catch(Exception e) 
			{
				// Failures outside single-option handling, such as malformed XML, are wrapped in
				// OptionException; the finally still ends the batch and can raise Change for
				// holders already emptied.
				throw new OptionException("Can't load options.", e);
			} 		
			finally
			{
				EndBatchUpdate();
			}
		}

		/// <summary>
		/// Matches on the simple type name, the same form GetXML writes, so saved XML can be loaded
		/// back; the first match wins.
		/// </summary>
		private IOption GetOptionByTypeName(string typeName, IOption[] options)
		{
			IOption optionFound = null;

			foreach(IOption item in options)
			{
				if (item.GetType().Name.Equals(typeName))
				{
					optionFound = item;
					break;
				}
			}
			return optionFound;
		}

		public string GetXML()
		{
			StringWriter StrWriter = new StringWriter();
			XmlTextWriter subWriter = new XmlTextWriter(StrWriter);

			try 
			{
				subWriter.Formatting = Formatting.Indented;
				subWriter.WriteStartDocument();
				subWriter.WriteStartElement("Options");

				foreach(IOption item in GetInstalledOptions())
				{
					OptionBase o = (OptionBase) item;
					subWriter.WriteStartElement("Option");
					// Only the simple type name is stored, with no content; LoadXml resolves it
					// back against GetSupportedOptions.
					subWriter.WriteAttributeString("Name",o.GetType().Name);
					subWriter.WriteEndElement();
				}									
				
				subWriter.WriteEndElement();
				subWriter.WriteEndDocument();
			} 
			catch (Exception) 
			{
			} 
			finally 
			{
				StrWriter.Close();
			}
			// The writer declares the StringWriter's utf-16 encoding; the declaration is rewritten
			// to utf-8 in the returned text.
			return StrWriter.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
		}

		public abstract IOption [] GetSupportedOptions();
		public abstract IOption[] GetInstallableOptions();

		public static OptionsList GetOptionsInAssembly()
		{
			OptionsList ol = new OptionsList();
			// GetCallingAssembly is the assembly of the method that calls this one, so the result
			// depends on where the call comes from; every OptionBase subclass found there is
			// instantiated.
			System.Reflection.Assembly a = System.Reflection.Assembly.GetCallingAssembly();
			
			System.Type[] types = a.GetTypes();
			foreach (System.Type type in types)
			{
				if (type.IsSubclassOf(typeof(OptionBase)))
				{
					ol.Add((IOption)a.CreateInstance(type.FullName));
				}	
			}
			return ol;
		}

		/// <summary>
		/// The options one model part declares: every concrete option in that namespace. With all
		/// families in one assembly, GetOptionsInAssembly would offer every family's options.
		/// </summary>
		public static OptionsList GetOptionsInNamespace(string optionNamespace)
		{
			OptionsList ol = new OptionsList();
			foreach (System.Type type in typeof(OptionSetBase).Assembly.GetTypes())
			{
				// Abstract types are excluded because they cannot be created, and the namespace
				// must match exactly, so options in nested namespaces are not included.
				if (type.IsSubclassOf(typeof(OptionBase)) && !type.IsAbstract && type.Namespace == optionNamespace)
				{
					ol.Add((IOption)System.Activator.CreateInstance(type));
				}
			}
			return ol;
		}

		public abstract void ManageParameters(Quabedor.Fingerprint.Core.Configuration.Parameter.ParameterCol parameters);
	}
	#endregion
	
	#region List
	public class OptionsList
	{
		#region Members
		ArrayList _list;
		#endregion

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

		public bool Exists(IOption option)
		{
			// Uses ArrayList.IndexOf, which relies on Equals of the option; Exists(Type) below
			// matches the exact runtime type instead.
			if (_list.IndexOf(option) != -1)
			{
				return true;
			}
			return false;
		}

		public bool Exists(Type type)
		{
			bool retVal = false;
			foreach(IOption item in this)
			{
				if (item.GetType() == type)
				{
					retVal = true;
					break;
				}
			}
			return retVal;
		}

		// return 0 if type not exists in list;
		public int Contains(string typeName)
		{
			// Counts the options whose simple type name matches, so duplicates of one type give
			// more than 1.
			int count =0;

			foreach(IOption item in this)
			{
				if (item.GetType().Name.Equals(typeName))
				{
					count ++;
				}
			}
			return count;
		}

		public IOption GetOptionByTypeName(string typeName)
		{
			IOption optionFound = null;

			foreach(IOption item in this)
			{
				if (item.GetType().Name.Equals(typeName))
				{
					optionFound = item;
					break;
				}
			}
			return optionFound;
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		public IOption this[int index]
		{
			get
			{
				return (IOption)_list[index];
			}
		}

		public int Count
		{
			get
			{
				return _list.Count;
			}
		}

		public Array ToArray()
		{
			// Builds a typed IOption array, so callers can cast the result to IOption[].
			return _list.ToArray(typeof(IOption));
		}
	}
	#endregion	
	#endregion
}
