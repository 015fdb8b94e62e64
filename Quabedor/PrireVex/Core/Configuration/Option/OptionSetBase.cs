/*
 * Base for a device's option set: derived classes fill the holders list, call Init to subscribe to
 * every holder, and supply the supported options and the parameter management. A holder change
 * becomes a Change event carrying that holder; during a batch update it is held back and replaced
 * by one summary event. The set serializes as an Options element listing the class names of
 * installed options and loads back by matching those names to supported options, installing each
 * through ForcedInstall. Feature checks such as LAN or dpi search the joined Contribution texts of
 * the installed options.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;
using System.Text;
using System.Reflection;

namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// OK - SELFCHECK
	/// </summary>
	public abstract class OptionSetBase
	{
		#region Private Vars

		/// <summary>
		/// Starts empty; holders must be added before Init, or their changes never reach this set.
		/// </summary>
		private OptionHoldersList _optionHolders=new OptionHoldersList();

		public Quabedor.Shared.IDeviceInfo DeviceInfo;

		protected int _maxDualCards = 1;

		private bool _batchUpdate;
		private bool _changedByBatchUpdate;

		#endregion
		#region Constructors

		/// <summary>
		/// OK
		/// </summary>
		public OptionSetBase() {}

		/// <summary>
		/// OK
		/// </summary>
		protected void Init(){
			// Holders added after this call are not subscribed, and calling it twice subscribes
			// each holder twice, doubling its events.
			foreach (HolderBase holder in this.OptionHolders) {
				holder.Change+=new OptionEventHandler(OptionHolder_Change);
			}
		} 
		#endregion
		#region Public Methods

		public void BeginBatchUpdate() {
			_batchUpdate = true;
			_changedByBatchUpdate = false;
		}

		/// <summary>
		/// OnChange runs after the flag is cleared, so the summary event is really raised rather
		/// than being recorded again.
		/// </summary>
		public void EndBatchUpdate() {
			bool doChangeEvent = _batchUpdate;
			_batchUpdate = false;
			if (doChangeEvent && _changedByBatchUpdate) {
				OnChange(this,new ChangeEventArgs());
			}
		}
		#endregion
		#region Public Changed & status resetting properties

		/// <summary>
		/// OK
		/// </summary>
		public bool Changed {
			// Ors every holder's flag; true if any holder had an option installed or removed since
			// the last reset.
			get {
				bool changed=false;
				foreach ( HolderBase o in OptionHolders) {
					changed=changed || o.Changed;
				}
				return changed;
			}
		}

		/// <summary>
		/// OK
		/// </summary>
		public void ResetChangedStatus() {
			foreach ( HolderBase o in OptionHolders) {
				o.ResetChangedStatus();
			}
		} 
		#endregion
		#region Public options access properties

		/// <summary>
		/// OK
		/// </summary>
		public OptionHoldersList OptionHolders {
			get {
				return this._optionHolders;
			}
		}
		#endregion
		#region Methods

		/// <summary>
		/// OK
		/// </summary>
		/// <returns></returns>
		public IOption[] GetInstalledOptions() {
			// One option per occupied holder, in holder order.
			OptionsList successful=new OptionsList();
			foreach (IHolder optionHolder in OptionHolders) {
				if (!optionHolder.IsFree) {
					successful.Add(optionHolder.GetInstalledOption());
				}
			}
			return (IOption[])successful.ToArray();
		}

		/// <summary>
		/// OK
		/// </summary>
		/// <returns></returns>
		public OptionsList GetInstalledOptionsList() {
			OptionsList successful=new OptionsList();
			foreach (IHolder optionHolder in OptionHolders) {
				if (!optionHolder.IsFree) {
					successful.Add(optionHolder.GetInstalledOption());
				}
			}
			return successful;
		}

		/// <summary>
		/// Inside a batch nothing is raised; the change is only noted for EndBatchUpdate.
		/// </summary>
		protected void OnChange(object sender, ChangeEventArgs e){
			if (! _batchUpdate) {
				if (Change != null) {
					Change(sender,e);
				}
			} else {
				_changedByBatchUpdate=true;
			}
		}
		#endregion
		#region Get&Set Printhead Info

		/// <summary>
		/// Only the first PrintheadHolder is examined: if it is empty the result is null even when
		/// a later printhead holder is occupied. The installed option is cast to IPrinthead, which
		/// throws if it does not implement that interface.
		/// </summary>
		public IPrinthead GetPrinthead() {
			IPrinthead printhead=null;
			foreach (HolderBase holder in this.OptionHolders) {
				if (holder is PrintheadHolder) {
					if ((!holder.IsFree)) {
						printhead=(IPrinthead)(holder.GetInstalledOption());
					}
					break;
				}
			}
			return printhead;
		}
		#endregion
		#region Get Contribution

		/// <summary>
		/// Joins the Contribution of each installed option with commas in holder order, e.g.
		/// "LAN,300DPI"; empty when nothing is installed.
		/// </summary>
		private string GetContribution() { 
			StringBuilder builder=new StringBuilder();		
			foreach (IHolder holder in OptionHolders) {
				if (!holder.IsFree) {
					if (builder.Length > 0) {
						builder.Append(",");
					}
					builder.Append(holder.GetInstalledOption().Contribution);
				}
			}
			return builder.ToString();
		}
		#endregion
		#region Determines Options

		public bool IsSerialActive => true;

    /// <summary>
    /// Matches are found with a regex on substrings, so "LAN" also matches inside "WLAN"; the
    /// WLAN matches are subtracted so that only plain LAN contributions are counted.
    /// </summary>
    public bool IsLanActive => CountOccurences(GetContribution(),"LAN") - CountOccurences(GetContribution(),"WLAN") == 1;
    

    /// <summary>
    /// Each of these checks needs exactly one match, so both zero and two matching contributions
    /// give false.
    /// </summary>
    public bool IsWlanActive =>CountOccurences(GetContribution(),"WLAN") == 1;
    

    public bool Is200dpi => CountOccurences(GetContribution(),"200DPI") == 1;
    

    public bool Is300dpi => CountOccurences(GetContribution(),"300DPI") == 1;
    
		#endregion
		#region Compare & Copy

		/// <summary>
		/// Compares only which option classes are installed, checked by type in both directions
		/// after the counts match, so holder positions and instances do not matter. E.g. {A,B}
		/// against {B,A} is equal; {A,A} against {A,B} is not, because B is missing from the first.
		/// </summary>
		public bool CompareEquals (object obj) {
			bool equals=false;
			if (obj.GetType() == this.GetType()) {
				OptionsList self=((OptionSetBase)obj).GetInstalledOptionsList();
				OptionsList source=this.GetInstalledOptionsList();
				if (self.Count == source.Count) {
					bool isDiffer=false;
					foreach (IOption o in self) {
						if (!(source.Exists(o.GetType()))) {
							isDiffer=true;
						}
					}
					if (!isDiffer) {
						foreach (IOption o in source) {
							if (!(self.Exists(o.GetType()))) {
								isDiffer=true;
							}
						}
						if (!isDiffer) {
							equals=true;
						}
					}
				}
			}
			return equals;
		}

		/// <summary>
		/// Copying from a set that Equals this one does nothing. Holders are paired by index, so
		/// both sets must share a holder layout, which equal runtime types are taken to give. Each
		/// target is emptied and then given the source's option object itself, so both sets share
		/// those objects. Any failure, including the type mismatch, is rethrown wrapped in an
		/// ApplicationException, and finally still ends the batch, raising one summary event if
		/// something changed.
		/// </summary>
		public void CopyData(OptionSetBase options) {
			if (!(options.Equals(this))) {
				try {
					BeginBatchUpdate();
					if (options.GetType() != this.GetType()) {
						throw new ApplicationException("Can not copy between different types of OptionSet.");
					}
					
					for (int i=0; i < OptionHolders.Count; i++) {
						IOption source=options.OptionHolders[i].GetInstalledOption();
						HolderBase target=OptionHolders[i];

						if (!target.IsFree ) {
							target.UnInstall();
						}

						if ( source != null ) {
							target.Install(source);
						}
					}
				} catch (Exception e) {
          throw new ApplicationException(string.Format("Error: Can't copy options.\n{0}", e));
				} finally {
					EndBatchUpdate();
				}
			}
		}
		#endregion
		#region Builds XML

		/// <summary>
		/// Only an Options element found anywhere in the document is read; without it the current
		/// options stay as they are. With it, every holder is emptied first, then each Option child
		/// whose Name matches a supported option's class name is installed via ForcedInstall.
		/// Unknown names are skipped, while an Option without a Name attribute throws and ends the
		/// load wrapped in ApplicationException.
		/// </summary>
		public void LoadXml(string xml) {
			try {
				BeginBatchUpdate();

				XmlDocument doc=new XmlDocument();
				doc.LoadXml(xml);
				XmlNode node=doc.SelectSingleNode("//Options");
				if (node != null) {
					foreach (HolderBase o in OptionHolders) {
						if (!o.IsFree) {
							o.UnInstall();							
						}
					}
					// Fetched once per load and reused for every Option element.
					IOption[] supportedOptions=this.GetSupportedOptions();
					node = node.FirstChild;
					while ( node != null ) {
						if ( node.Name == "Option" ) {
							try {
								string typeName=node.Attributes.GetNamedItem("Name").Value;
								if (node.FirstChild != null) {
									string strInstalled=node.FirstChild.Value;
								}
								IOption option = this.GetOptionByTypeName(typeName, supportedOptions);
								if ( option != null ) {
									this.OptionHolders.ForcedInstall(option);
								}
							} catch (Exception) { throw; }
						}
						node = node.NextSibling;
					}
				}
			} catch (Exception e) {
				throw new ApplicationException(string.Format("Error: Can't load options.\n{0}", e));
			} finally {
				EndBatchUpdate();
			}
		}
		/// <summary>
		/// Matches the short class name without namespace, as GetXML writes it, and returns the
		/// first match or null.
		/// </summary>
		private IOption GetOptionByTypeName(string typeName, IOption[] options) {
			IOption result=null;
			foreach (IOption o in options) {
				if (o.GetType().Name.Equals(typeName)) {
					result=o;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Writes one empty Option element per installed option, named by its short class name in
		/// holder order; this is the form LoadXml reads back.
		/// </summary>
		public string GetXML() {
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter XMLWriter = new XmlTextWriter(stringWriter);
			
			try {
				XMLWriter.Formatting = System.Xml.Formatting.Indented;
				XMLWriter.WriteStartDocument();
				XMLWriter.WriteStartElement("Options");

				foreach (OptionBase o in this.GetInstalledOptions()) {
					XMLWriter.WriteStartElement("Option");
					XMLWriter.WriteAttributeString("Name",o.GetType().Name);
					XMLWriter.WriteEndElement();
				}

				XMLWriter.WriteEndElement();
				XMLWriter.WriteEndDocument();
			} catch (Exception) {

			} finally {
				stringWriter.Close();
			}

			// Dirty hack to declare the xml as utf-8 encoded
			return stringWriter.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
		}
		#endregion

		#region Load from DLLs

		/// <summary>
		/// SELFCHECKED
		/// </summary>
		/// <returns></returns>
		public static OptionsList GetOptionsInAssembly() {
			// Scans the assembly that called this method, not the one defining OptionSetBase, and
			// creates one instance of each type in it derived from OptionBase.
			OptionsList list= new OptionsList();
			Assembly assembly=Assembly.GetCallingAssembly();
			System.Type[] types=assembly.GetTypes();
			foreach (System.Type type in types) {
				if (type.IsSubclassOf(typeof(OptionBase))) {
					list.Add((IOption)assembly.CreateInstance(type.FullName));
				}
			}
			return list;
		}

		/// <summary>
		/// The options one part declares: every concrete option in that namespace. With the core and
		/// the models in one assembly, GetOptionsInAssembly would offer every model's options.
		/// </summary>
		public static OptionsList GetOptionsInNamespace(string optionNamespace) {
			OptionsList list= new OptionsList();
			foreach (System.Type type in typeof(OptionSetBase).Assembly.GetTypes()) {
				// The namespace must match exactly, so options in nested namespaces are left out;
				// abstract option bases are skipped because they cannot be created.
				if (type.IsSubclassOf(typeof(OptionBase)) && !type.IsAbstract && type.Namespace == optionNamespace) {
					list.Add((IOption)System.Activator.CreateInstance(type));
				}
			}
			return list;
		}
		#endregion
		#region Virtual methods

		public abstract IOption[] GetSupportedOptions();

		public abstract IOption[] GetInstallableOptions();

		#endregion
		#region Count Occurences Methods

		/// <summary>
		/// subText is used as a regex pattern, so this counts non-overlapping matches; the patterns
		/// passed here contain no special characters and match literally. E.g. "LAN,WLAN" gives 2
		/// for "LAN" and 1 for "WLAN", so IsLanActive sees 2 - 1 = 1 and is true.
		/// </summary>
		private int CountOccurences(string text, string subText) {
			int count=0;
			count = Regex.Matches(text,subText).Count;
			return count;
		}
		#endregion

		public abstract void ManageParameters(Parameter.ParameterCol parameters);

		#region Events

		/// <summary>
		/// Event for option changes.
		/// </summary>
		public event ChangeEventHandler Change;

		/// <summary>
		/// Holders send plain EventArgs; the event is rewrapped with the sending holder so
		/// listeners learn which slot changed, and this set becomes the sender.
		/// </summary>
		private void OptionHolder_Change(object sender, System.EventArgs e) {
			if (sender is IHolder) {
				IHolder holder=(IHolder)sender;
				OnChange(this,new ChangeEventArgs(holder));
			}
		}
		#endregion
	}
}
