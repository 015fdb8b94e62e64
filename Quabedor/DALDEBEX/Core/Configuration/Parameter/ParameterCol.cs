/*
 * Holds a fixed set of configuration parameter objects, each exposed as a read-only public
 * property, and treats them as one collection through reflection. GetProperties keeps each public
 * property whose current value is an IParameter, and nearly every other method walks that list.
 * The constructor subscribes to each parameter's Change event, so the collection keeps a shared
 * changed flag and passes changes on to its own listeners, or holds them back as one summary event
 * between BeginBatchUpdate and EndBatchUpdate. Values move in and out as strings through each
 * parameter's ToString and FromString. That is what lets CopyData, CompareEquals, GetXML, LoadXml
 * and ImportXml treat every parameter type alike, with the XML keyed by property name.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Quabedor.Fingerprint.Core;
using Quabedor.Fingerprint.Core.Configuration;
using Quabedor.Fingerprint.Core.Configuration.Parameter;

namespace Quabedor.DALDEBEX.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for ParameterCol.
	/// </summary>
	public class ParameterCol
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ParameterCol()
		{
			// Field initializers have already run when this body executes, so every parameter
			// property returns a live object and Init can subscribe to all of them.
			this.Init();
		}

		/// <summary>
		/// Perform any initializations as required.
		/// </summary>
		public void Init()
		{
			// Init is public and adds a handler on each call. Calling it a second time on the same
			// instance would make every parameter change reach param_Change twice, and so raise
			// Change twice.
			foreach (PropertyInfo pi in this.GetProperties())
			{
				if (pi.GetValue(this, null) is IParameter)
				{
					// The getter is read once for the type test and once for the cast; for the
					// properties declared here both reads return the same backing field.
					IParameter param = (IParameter) pi.GetValue(this, null);
					param.Change += new ParameterEventHandler(param_Change);
				}
			}
		}

		/// <summary>
		/// Resets all active parameter values to the defaults.
		/// </summary>
		public void ResetValueToDefault()
		{
			// Only active parameters are reset, and only those that match one of the five base
			// types tested below; any other IParameter keeps its value. The loop is not wrapped in
			// BeginBatchUpdate/EndBatchUpdate, so any change events the setters raise reach
			// listeners one at a time.
			foreach (IParameter param in this.GetParameters() )
			{
				if (param.Active) 
				{
					// The first matching type test wins, so a parameter whose type passes more
					// than one of these checks takes the earliest branch.
					if (param is EnumeratedParameterBase)
						((EnumeratedParameterBase)param).Value = ((EnumeratedParameterBase)param).DefaultValue;
					else if (param is IntegerParameterBase)
						((IntegerParameterBase)param).Value = ((IntegerParameterBase)param).DefaultValue;
					else if (param is DoubleParameterBase)
						((DoubleParameterBase)param).Value = ((DoubleParameterBase)param).DefaultValue;
					else if (param is StringParameterBase)
						((StringParameterBase)param).SetDefault();
					else if (param is AlertParameterBase)
						((AlertParameterBase)param).SetDefault();
				}
			}
		}

		public void DumpParameters(string model)
		{
			// Builds a label and a text summary for each parameter in GetProperties order.
			IParameter[] parms = this.GetParameters();
			for (int i = 0; i < parms.Length; i++)
			{
				// The label comes from the runtime type name. The namespace prefix and every
				// occurrence of "Parameter" are removed, and ":model" is appended when model is
				// non-empty. For example, a BaudrateParameter with model "X" gives "Baudrate:X". A
				// type outside that namespace keeps its full namespace name.
				string ic_name = parms[i].GetType().ToString();
				ic_name = ic_name.Replace("Quabedor.DALDEBEX.Core.Configuration.Parameter.", "");
				ic_name = ic_name.Replace("Parameter", "");
				if (model.Length > 0)
				{
					ic_name += ":" + model;
				}

				string text = string.Empty;
				// For enumerated parameters the printer values are joined with commas, so
				// {"A","B","C"} gives "A,B,C" and an empty array leaves the empty string. Integer
				// and double parameters give "Default:d,Max:x,Min:n". Every other type leaves the
				// text empty.
				if (parms[i] is EnumeratedParameterBase)
				{
					string[] pval = ((EnumeratedParameterBase)parms[i]).GetPrinterValues();
					foreach (string pv in pval)
					{
						if (text.Length > 0)
							text = text + ",";
						text = text + pv;
					}
				}
				else if (parms[i] is IntegerParameterBase)
				{
					IntegerParameterBase ibaseparam = (IntegerParameterBase)parms[i];
					text = String.Format("Default:{0},Max:{1},Min:{2}",
						ibaseparam.DefaultValue, ibaseparam.MaxValue, ibaseparam.MinValue);
				}
				else if (parms[i] is DoubleParameterBase)
				{
					DoubleParameterBase dbaseparam = (DoubleParameterBase)parms[i];
					text = String.Format("Default:{0},Max:{1},Min:{2}",
						dbaseparam.DefaultValue, dbaseparam.MaxValue, dbaseparam.MinValue);
				}
			}


		}

		
		
		
		
		
		
		/// <summary>
		/// Call at the start of a batch update.  Use to reduce change notifications from
		/// individual parameter updates.
		/// </summary>
		public void BeginBatchUpdate()
		{
			// A single flag, not a count: nested Begin calls are not tracked, and the first
			// EndBatchUpdate ends the batch. Clearing _changedByBatchUpdate here means only
			// changes made after this call count toward the summary event.
			this._batchUpdate = true;
			this._changedByBatchUpdate = false;
		}

		/// <summary>
		/// Call at the end of a batch update.
		/// </summary>
		public void EndBatchUpdate()
		{
			// The flag is read before it is cleared, so an EndBatchUpdate without a matching Begin
			// raises nothing. That keeps the finally blocks in CopyData, LoadXml and ImportXml
			// harmless whatever happened in their try blocks.
			bool isbatchupdate = this._batchUpdate;
			this._batchUpdate = false;
			
			// send out one change event if any parameters changed during batch update
			if (isbatchupdate && this._changedByBatchUpdate)
			{
				// The summary event passes this collection as sender and a ChangeEventArgs built
				// with the parameterless constructor, unlike the per-parameter form raised from
				// param_Change.
				this.OnChange(this, new ChangeEventArgs());
			}
		}

		/// <summary>
		/// Advises listeners that a parameter has been changed.
		/// </summary>
		public event ChangeEventHandler Change;

		/// <summary>
		/// Get all parameters.
		/// </summary>
		/// <returns>IParameter[] of all parameters.</returns>
		public IParameter[] GetParameters()
		{
			// The result follows GetProperties order, so callers get the same sequence that
			// ToString, GetXML and CopyData use.
			ArrayList list = new ArrayList();

			foreach (PropertyInfo pinfo in this.GetProperties())
			{
				if (pinfo.GetValue(this, null) is IParameter)
				{
					list.Add(pinfo.GetValue(this, null));
				}
			}

			return (IParameter[]) list.ToArray(typeof(IParameter));
		}

		/// <summary>
		/// Get PropertyInfo[] of all Parameter properties.
		/// </summary>
		/// <returns></returns>
		public PropertyInfo[] GetProperties()
		{
			// this.GetType() is the runtime type, so properties added by a derived class are
			// included too. Every public property getter is called, including Changed, and only
			// those whose current value is an IParameter stay. A parameter property that returns
			// null drops out of every method that uses this list.
			ArrayList list = new ArrayList(this.GetType().GetProperties());

			// Walking backwards keeps the indices of items not yet visited valid while entries are
			// removed.
			for (int i = list.Count - 1; i >= 0; i--)
			{
				if (!(((PropertyInfo) list[i]).GetValue(this, null) is IParameter))
				{
					list.RemoveAt(i);
				}
			}

			return (PropertyInfo[]) list.ToArray(typeof(PropertyInfo));
		}

		/// <summary>
		/// True if one or more parameters have changed.  False if no changes.
		/// </summary>
		public bool Changed
		{
			get
			{
				// Set by any parameter Change event, including ones during batch updates and XML
				// loads, and cleared only by ResetChangedStatus.
				return this._changed;
			}
		}

		/// <summary>
		/// Resets the earlier changes status by parameters.
		/// </summary>
		public void ResetChangedStatus()
		{
			// Clears each parameter's own changed flag first, then the collection-level flag, so
			// both Changed and the per-parameter flags read false afterwards.
			foreach (IParameter param in this.GetParameters())
			{
				param.ResetChangedStatus();
			}

			this._changed = false;
		}

		/// <summary>
		/// Collection-level changed flag; param_Change sets it and ResetChangedStatus clears it.
		/// </summary>
		private bool _changed;
		/// <summary>
		/// True between BeginBatchUpdate and EndBatchUpdate; while set, per-parameter change events
		/// are held back.
		/// </summary>
		private bool _batchUpdate;
		/// <summary>
		/// Records whether any parameter changed during the current batch, so EndBatchUpdate knows
		/// whether to raise the one summary event.
		/// </summary>
		private bool _changedByBatchUpdate;

		/// <summary>
		/// Called when a parameter has changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void param_Change(object sender, ParameterEventArgs e)
		{
			// The collection flag is set whether or not a batch is running, so Changed reflects
			// batch edits even before EndBatchUpdate runs. Outside a batch the event is passed on
			// at once, with the original sender and the changed parameter wrapped in
			// ChangeEventArgs.
			this._changed = true;
			
			if (!this._batchUpdate)
			{
				this.OnChange(sender, new ChangeEventArgs(e.Parameter));
			}
			else
			{
				this._changedByBatchUpdate = true;
			}
		}

		/// <summary>
		/// Notify listeners that a parameter has been changed.
		/// </summary>
		/// <param name="sender">The object from which this event originated.</param>
		/// <param name="e">The ParameterEventArgs.</param>
		protected void OnChange(object sender, ChangeEventArgs e)
		{
			// Copying the delegate to a local makes the null check and the call see the same value
			// even if handlers are removed in between.
			ChangeEventHandler handler = this.Change;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// Overrides ToString to dvide a detailed list of active parameters.  Useful for debugging.
		/// </summary>
		/// <returns>A multi-line string of all active parameter values.</returns>
		public override string ToString()
		{
			// Lists only active parameters, one "Name = value" line each, separated by "\n" and
			// named by property name rather than type.
			StringBuilder sb = new StringBuilder();
			IParameter param;

			foreach (PropertyInfo pinfo in this.GetProperties())
			{
				param = (IParameter) pinfo.GetValue(this, null);
				if (param.Active)
				{
					sb.Append(String.Format("{0} = {1}\n", pinfo.Name, param.ToString()));
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Dump out all parameter as string
		/// </summary>
		/// <returns>A multi-line string of all active parameter values.</returns>
		public string ToStringAll()
		{
			// Unlike ToString, this includes inactive parameters and appends the Active flag as
			// bool text. For example, an inactive Width that prints 100 gives "Width = 100
			// (False)".
			StringBuilder sb = new StringBuilder();
			IParameter param;

			foreach (PropertyInfo pinfo in this.GetProperties())
			{
				param = (IParameter) pinfo.GetValue(this, null);
				sb.Append(String.Format("{0} = {1} ({2})\n", pinfo.Name, param.ToString(), param.Active.ToString()));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Compares the contents of two parameter collections to see if they are the same.
		/// Doesn't consider protected fund like Passwords.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public bool CompareEquals(object obj)
		{
			// Passes true, so differences in protected parameters do not make the collections
			// unequal.
			return this.CompareEquals(obj, true);
		}

		/// <summary>
		/// Compares the contents of two parameter collections to see if they are the same.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="excludeProtectedFields">If true, excludes protected fields</param>
		/// <returns></returns>
		public bool CompareEquals(object obj, bool excludeProtectedFields)
		{
			// The result starts false and stays false when the runtime types differ or when no
			// parameter gets compared. A matching value sets it true. A mismatch sets it false and
			// stops the loop, unless protected fields are excluded and the parameter is protected;
			// that case leaves the result as it was. Trace: A equal, B protected and different, C
			// equal gives true. But if B is the only parameter compared, the result stays false.
			bool result = false;

			// Exact runtime type equality is required; an instance of a derived or base class
			// compares unequal without any parameter being checked.
			if (obj.GetType() == this.GetType())
			{
				IParameter currParam, otherParam;

				foreach (PropertyInfo pinfo in this.GetProperties())
				{
					currParam = (IParameter) pinfo.GetValue(this, null);
					otherParam = (IParameter) pinfo.GetValue(obj, null);
					// The SignalStrength parameter is skipped entirely, so its value never affects
					// the outcome.
					if (currParam is SignalStrengthParameter == false) // Ignore SignalStrength 
					{
						// string.CompareTo uses the current culture's comparison, so 0 means the
						// two string forms are equal under that culture.
						if (currParam.ToString().CompareTo(otherParam.ToString()) == 0)
						{
							result = true;
						}
						else
						{
							if (!excludeProtectedFields)  
							{
								result = false;
								break;
							}
							else
							{
								if (!currParam.Protected)  // protected fields are not considered the same
								{
									result = false;
									break;
								}
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Copies one parameter collection to this collection.  This collection object gets
		/// the values.  Excludes any protected fields, which are considered environment specific.
		/// </summary>
		/// <param name="parameters">The parameter collection to copy.</param>
		public void CopyData(ParameterCol parameters)
		{
			// Passes true, so protected parameters keep their current values.
			this.CopyData(parameters, true);
		}

		/// <summary>
		/// Copies one parameter collection to this collection.  This collection object gets
		/// the values.  Excludes any protected fields, which are considered environment specific.
		/// </summary>
		/// <param name="parameters">The parameter collection to copy.</param>
		/// <param name="excludeProtectedFields">True to exclude protected fields from copying.</param>
		public void CopyData(ParameterCol parameters, bool excludeProtectedFields)
		{
			// These stay outside the try so the catch can name the last parameter pair reached
			// when something fails.
			IParameter currParam = null;
			IParameter otherParam = null;

			try
			{
				// Starting the batch inside the try lets the finally always end it, so listeners
				// get at most one summary event. That event is raised only if some parameter
				// reported a change.
				this.BeginBatchUpdate();

				foreach (PropertyInfo pinfo in this.GetProperties())
				{
					// The PropertyInfo comes from this object's type, so GetValue on the source
					// needs an instance of that type or one derived from it. Otherwise reflection
					// throws and the catch wraps the error.
					currParam = (IParameter) pinfo.GetValue(this, null);
					otherParam = (IParameter) pinfo.GetValue(parameters, null);
					// Values are copied as text: the source's ToString output is parsed by the
					// target's FromString, so each parameter type must round-trip its own string
					// form.
					if (!excludeProtectedFields)
						currParam.FromString(otherParam.ToString());
					else
					{
						if (!currParam.Protected)
						{
							currParam.FromString(otherParam.ToString());
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The message carries the current parameter's type name, the source value text and
				// the inner exception's full text. Parameters copied before the failure keep their
				// new values, and the finally still ends the batch.
				throw new ApplicationException(String.Format("Failed to copy parameter value. Parameter: {0} = {1}\n{2}", (currParam == null) ? String.Empty : currParam.GetType().Name, (otherParam == null) ? String.Empty : otherParam.ToString(), ex));
			}
			finally
			{
				this.EndBatchUpdate();
			}
		}

		/// <summary>
		/// Returns an XML string of the parameter group.
		/// </summary>
		/// <returns>XML string of the parameter group.</returns>
		public string GetXML()
		{
			// Output goes into a StringWriter, and the returned string is read from it even after
			// the finally closes it.
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = new XmlTextWriter(sw);

			try
			{
				xtw.Formatting = System.Xml.Formatting.Indented;
				// A StringWriter reports UTF-16, so the declaration written here says utf-16; the
				// final Replace changes that text.
				xtw.WriteStartDocument();
				
				// c is only an alias for this; all reads below go through the same instance.
				ParameterCol c = this;
			
				xtw.WriteStartElement("Parameters");

				IParameter param;
			
				// Each parameter becomes one element such as <Parameter Name="Baudrate1"
				// Changed="false">text</Parameter>, in GetProperties order. LoadXml and ImportXml
				// look names up by the same property names.
				foreach (PropertyInfo pinfo in c.GetProperties())
				{
					param = (IParameter) pinfo.GetValue(c, null);
					xtw.WriteStartElement("Parameter");
					xtw.WriteAttributeString("Name", pinfo.Name);

					// XmlConvert writes lowercase "true" or "false", which the readers parse back
					// with XmlConvert.ToBoolean.
					xtw.WriteAttributeString("Changed", XmlConvert.ToString(param.Changed));

					// Non-empty protected values go through Crypto.Encrypt with a fixed string
					// argument. LoadXml and ImportXml pass the same string to Crypto.Decrypt, so
					// changing it on one side breaks reading on the other. An empty protected
					// value is written as-is, which leaves the element with no text child; the
					// readers then see null and skip decryption.
					if (param.Protected && (param.ToString().Length > 0))
					{
						xtw.WriteString(Crypto.Encrypt(param.ToString(), "EasyCoder"));
					}
					else
					{
						xtw.WriteString(param.ToString());
					}
			
					xtw.WriteEndElement();
				}

				xtw.WriteEndElement();

				xtw.WriteEndDocument();
			}
			catch (Exception)
			{
			}
			finally
			{
				// Any exception inside the try is discarded, so the returned text is whatever the
				// writer had produced before it.
				sw.Close();
			}

			// Rewrites the declaration's encoding text, so <?xml version="1.0" encoding="utf-16"?>
			// becomes encoding="utf-8". The characters themselves are unchanged.
			return sw.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
		}

		/// <summary>
		/// Load settings from an Xml string.
		/// </summary>
		/// <param name="xml">The xml configuration to load.</param>
		public void LoadXml(string xml)
		{
			// Passes true, so parameters saved with Changed="false" end up marked unchanged after
			// loading.
			this.LoadXml(xml, true);
		}

		/// <summary>
		/// Load settings from an Xml string.
		/// </summary>
		/// <param name="xml">The xml configuration to load.</param>
		/// <param name="objectRestore">True to make the Xml string the original value.</param>
		public void LoadXml(string xml, bool objectRestore)
		{
			try
			{
				// Every value set while loading falls inside one batch, so listeners get at most
				// one summary event when the finally runs.
				this.BeginBatchUpdate();

				XmlDocument doc = new XmlDocument();
				// With no resolver, the parser does not fetch any external resource the document
				// refers to.
				doc.XmlResolver = null;
				// A malformed string throws here. The outer catch discards the exception, so the
				// call returns with no parameter touched and only EndBatchUpdate runs.
				doc.LoadXml(xml);
				// Finds the first element named Parameters at any depth. If there is none, nothing
				// is loaded.
				XmlNode node = doc.SelectSingleNode("//Parameters");

				if (node != null)
				{
					// The name-to-parameter table is built once and reused for every element in
					// the loop.
					Hashtable list = this.GetParameterHashtable();
					IParameter param;

					// Only the direct children of Parameters are visited, and children with any
					// other name are passed over.
					node = node.FirstChild;

					while (node != null)
					{
						if (node.Name == "Parameter")
						{
							try
							{
								// Get the property and set it's value
								string paramName = node.Attributes.GetNamedItem("Name").Value;
								// The Changed attribute must be present and parse as a boolean
								// ("true", "false", "1" or "0"). Otherwise the exception is caught
								// just below, and only this element is skipped.
								bool changed = XmlConvert.ToBoolean(node.Attributes.GetNamedItem("Changed").Value);
								string paramValue = null;
						
								if (node.FirstChild != null)
								{
									// Only the first child's Value is taken. For an element with
									// plain text content, that is the whole value.
									paramValue = node.FirstChild.Value;
								}
						
								// The Hashtable indexer returns null for a missing key, so names
								// that match no property, including ones differing only in case,
								// are ignored.
								param = (IParameter) list[paramName];
						
								if (param != null)
								{
									// Only a non-null protected value is decrypted. An element
									// saved empty stays null and goes straight to IsValid.
									if (param.Protected && (paramValue != null))
									{
										paramValue = Crypto.Decrypt(paramValue, "EasyCoder");
									}
							
									// A value the parameter rejects is skipped with no error, and
									// the parameter keeps its current value.
									if (param.IsValid(paramValue))
									{
										param.FromString(paramValue);
										// When restoring, a parameter saved as unchanged has its
										// own flag cleared, so the loaded value counts as its
										// original. The collection-level Changed flag is not
										// cleared here; if FromString raised Change, Changed stays
										// true until ResetChangedStatus.
										if (objectRestore && !changed)
										{
											param.ResetChangedStatus();
										}
									}
								}
							}
							catch (Exception)
							{
							}
						}
					
						// Moving to the next sibling runs whether or not this element was used, so
						// one bad element never stops the walk.
						node = node.NextSibling;
					}
				}						
			}
			catch (Exception)
			{
			}
			finally
			{
				// Raises the single summary event if any parameter reported a change during the
				// load, even when parsing failed partway.
				this.EndBatchUpdate();
			}
		}

		/// <summary>
		/// Retrieves a dictionary of all public properties.
		/// </summary>
		/// <returns>Dictionary of parameter name and values for all properties.</returns>
		private Hashtable GetParameterHashtable()
		{
			// Keys are property names and comparison is case-sensitive. Hashtable.Add throws if
			// two entries ever share a key.
			Hashtable hash = new Hashtable();

			foreach (PropertyInfo pinfo in this.GetProperties())
			{
				hash.Add(pinfo.Name, pinfo.GetValue(this, null));
			}
	
			return hash;
		}
		
		/// <summary>
		/// Get parameter by name.
		/// </summary>
		/// <param name="name">The name of the parameter to get (PropertyName).</param>
		/// <returns>IParameter if found, null otherwise.</returns>
		internal IParameter GetParameterByName(string name)
		{
			// The table is rebuilt by reflection on every call, so each lookup walks all
			// properties. An unknown name returns null.
			Hashtable list = this.GetParameterHashtable();
			return (IParameter) list[name];
		}

		/// <summary>
		/// Reads the same XML format as LoadXml but filters by name before applying values. Unlike
		/// LoadXml, any error in an element aborts the whole import with an ApplicationException.
		/// </summary>
		public void ImportXml(string xml, bool objectRestore, string importIPOption)
		{
			try
			{
				// Both selections start empty, so the address parameters they gate are skipped
				// until the matching selection element has been read earlier in the document with
				// the value MANUAL.
				string ipselection = "";
				string v6selection = "";
				this.BeginBatchUpdate();

				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(xml);
				XmlNode node = doc.SelectSingleNode("//Parameters");

				if (node != null)
				{
					Hashtable list = this.GetParameterHashtable();
					IParameter param;

					node = node.FirstChild;

					while (node != null)
					{
						if (node.Name == "Parameter")
						{
							try
							{
								// Get the property and set it's value
								string paramName = node.Attributes.GetNamedItem("Name").Value;
								bool changed = XmlConvert.ToBoolean(node.Attributes.GetNamedItem("Changed").Value);
								string paramValue = null;
						
								if (node.FirstChild != null)
								{
									paramValue = node.FirstChild.Value;
								}
								// The selection names are matched case-insensitively here, but the
								// lookup that applies values later uses the exact property name.
								// The selection value is captured before any skip test, so it is
								// recorded even if the selection parameter itself is not applied.
								if (paramName.ToUpper() == "IPSELECTION")
								{
									ipselection = paramValue;
								}
								// Captured the same way as the IPv4 selection; it gates only
								// Ipv6Address.
								if (paramName.ToUpper() == "IPV6SELECTION")
								{
									v6selection = paramValue;
								}
								// PrinterName, SetClock and MacAddressHex are never imported.
								// IpAddress, Netmask and DefaultRouter are imported only when
								// importIPOption is not "NotImport" and the IpSelection value seen
								// so far is MANUAL in any case; Ipv6Address follows the same rule
								// using IpSelection's IPv6 counterpart. The last list is also
								// never imported. Trace: with option "Import", an IpSelection of
								// "Manual" followed by IpAddress applies the address, but the same
								// IpAddress placed before IpSelection is skipped. Renaming a
								// property means updating these lists.
								if (paramName == "PrinterName" || 
									paramName == "SetClock"    ||
									paramName == "MacAddressHex")
								{
								}
								else if ( (paramName == "IpAddress" ||
									paramName == "Netmask" ||
									paramName == "DefaultRouter") &&
									(importIPOption == "NotImport" || ipselection.ToUpper() != "MANUAL"))
								{
								}
								else if ( (paramName == "Ipv6Address") &&
									(importIPOption == "NotImport" || v6selection.ToUpper() != "MANUAL"))
								{
								}
								else if (paramName == "SnmpSystemName" || 
									paramName == "WlanActive" ||
									paramName == "ApMacAddress" ||
									paramName == "SignalStrength" ||
									paramName == "Speed" ||
									paramName == "Region2" ||
									paramName == "Region" ||
									paramName == "RegionUnlockCode" ||
									paramName == "AuthenticationState" ||
									paramName == "LastTcomTime" ||
									paramName == "A8021xActive" ||
									paramName == "BTDeviceAddress" ||
									paramName == "BatteryVoltage" ||
									paramName == "BatteryStatus" ||
									paramName == "BatteryChargingStatus" ||
									paramName == "BTDeviceName" ||
									paramName == "Languages" ||
									paramName == "DTOnly" ||
									paramName == "CertificateName" ||
									paramName == "PACAction" ||
									paramName == "PACName" ||
									paramName == "CPUBoardRev" ||
									paramName == "LastNetworkType")
								{
								}
								else
								{
									// From here the path matches LoadXml: look up by name, decrypt
									// protected non-null values, check with IsValid, apply, and
									// optionally reset the parameter's changed flag.
									param = (IParameter) list[paramName];
									if (param != null)
									{
										if (param.Protected && (paramValue != null))
										{
											paramValue = Crypto.Decrypt(paramValue, "EasyCoder");
										}
							
										if (param.IsValid(paramValue))
										{
											param.FromString(paramValue);
											if (objectRestore && !changed)
											{
												param.ResetChangedStatus();
											}
										}
									}
								}
							}
							catch (Exception)
							{
								// The rethrow leaves the loop at the first failing element. Values
								// applied from earlier elements stay in place, and the error
								// reaches the outer catch.
								throw;
							}
						}
					
						node = node.NextSibling;
					}
				}						
			}
			catch (Exception ex)
			{
				// Every failure, including malformed XML, comes out as one ApplicationException
				// with the original as its inner exception.
				throw new ApplicationException("Failed to import parameter settings.", ex);
			}
			finally
			{
				// Still runs after a failure, so listeners get the summary event for whatever was
				// applied before the error.
				this.EndBatchUpdate();
			}
		}

		#region
		/// <summary>
		/// Each parameter is created by a field initializer, so it exists before the constructor's
		/// Init call subscribes to it. Its property name is the key used in the XML written and
		/// read by this class.
		/// </summary>
		private AdminPasswordParameter _adminPassword = new AdminPasswordParameter();
		public AdminPasswordParameter AdminPassword
		{
			get { return _adminPassword; }
		}
		#endregion

		#region
		/// <summary>
		/// ImportXml never applies a value to this parameter, though GetXML writes it and LoadXml
		/// reads it back.
		/// </summary>
		private SetClockParameter _setClock = new SetClockParameter();
		public SetClockParameter SetClock
		{
			get { return _setClock; }
		}
		#endregion

		#region
		/// <summary>
		/// The first of five groups (suffixes 1 to 5) that share the same eight parameter types.
		/// Each group holds its own separate instances, told apart only by the numeric suffix in
		/// the property name.
		/// </summary>
		private BaudrateParameter _baudrate1 = new BaudrateParameter();
		public BaudrateParameter Baudrate1
		{
			get { return _baudrate1; }
		}
		#endregion
		#region
		private DatabitsParameter _databits1 = new DatabitsParameter();
		public DatabitsParameter Databits1
		{
			get { return _databits1; }
		}
		#endregion
		#region
		private ParityParameter _parity1 = new ParityParameter();
		public ParityParameter Parity1
		{
			get { return _parity1; }
		}
		#endregion
		#region
		private StopbitsParameter _stopbits1 = new StopbitsParameter();
		public StopbitsParameter Stopbits1
		{
			get { return _stopbits1; }
		}
		#endregion
		#region
		private HostHandshakeParameter _hosthandshake1 = new HostHandshakeParameter();
		public HostHandshakeParameter HostHandshake1
		{
			get { return _hosthandshake1; }
		}
		#endregion
		#region
		private ReceiveBufferSizeParameter _receiveBufferSize1 = new ReceiveBufferSizeParameter();
		public ReceiveBufferSizeParameter ReceiveBufferSize1
		{
			get { return _receiveBufferSize1; }
		}
		#endregion
		#region
		/// <summary>
		/// The only instance of this type; unlike the numbered newline parameters it has no group
		/// suffix.
		/// </summary>
		private NewlineNetParameter _NewlineNet = new NewlineNetParameter();
		public NewlineNetParameter NewlineNet
		{
			get { return _NewlineNet; }
		}
		#endregion
		#region
		private NewlineParameter _newline1 = new NewlineParameter();
		public NewlineParameter Newline1
		{
			get { return _newline1; }
		}
		#endregion
		#region
		private TransmitBufferSizeParameter _transmitBufferSize1 = new TransmitBufferSizeParameter();
		public TransmitBufferSizeParameter TransmitBufferSize1
		{
			get { return _transmitBufferSize1; }
		}
		#endregion
		#region
		/// <summary>
		/// The second group of the same eight types; its values are stored and loaded independently
		/// of the first group.
		/// </summary>
		private BaudrateParameter _baudrate2 = new BaudrateParameter();
		public BaudrateParameter Baudrate2
		{
			get { return _baudrate2; }
		}
		#endregion
		#region
		private DatabitsParameter _Databits2 = new DatabitsParameter();
		public DatabitsParameter Databits2
		{
			get { return _Databits2; }
		}
		#endregion
		#region
		private ParityParameter _Parity2 = new ParityParameter();
		public ParityParameter Parity2
		{
			get { return _Parity2; }
		}
		#endregion
		#region
		private StopbitsParameter _Stopbits2 = new StopbitsParameter();
		public StopbitsParameter Stopbits2
		{
			get { return _Stopbits2; }
		}
		#endregion
		#region
		private HostHandshakeParameter _hosthandshake2 = new HostHandshakeParameter();
		public HostHandshakeParameter HostHandshake2
		{
			get { return _hosthandshake2; }
		}
		#endregion
		#region
		private ReceiveBufferSizeParameter _receiveBufferSize2 = new ReceiveBufferSizeParameter();
		public ReceiveBufferSizeParameter ReceiveBufferSize2
		{
			get { return _receiveBufferSize2; }
		}
		#endregion
		#region
		private NewlineParameter _newline2 = new NewlineParameter();
		public NewlineParameter Newline2
		{
			get { return _newline2; }
		}
		#endregion
		#region
		private TransmitBufferSizeParameter _TransmitBufferSize2 = new TransmitBufferSizeParameter();
		public TransmitBufferSizeParameter TransmitBufferSize2
		{
			get { return _TransmitBufferSize2; }
		}
		#endregion
		#region
		/// <summary>
		/// The third group; the backing field names differ in casing from the first group, but only
		/// the property names matter for XML and lookups.
		/// </summary>
		private BaudrateParameter _Baudrate3 = new BaudrateParameter();
		public BaudrateParameter Baudrate3
		{
			get { return _Baudrate3; }
		}
		#endregion
		#region
		private DatabitsParameter _Databits3 = new DatabitsParameter();
		public DatabitsParameter Databits3
		{
			get { return _Databits3; }
		}
		#endregion
		#region
		private ParityParameter _Parity3 = new ParityParameter();
		public ParityParameter Parity3
		{
			get { return _Parity3; }
		}
		#endregion
		#region
		private StopbitsParameter _Stopbits3 = new StopbitsParameter();
		public StopbitsParameter Stopbits3
		{
			get { return _Stopbits3; }
		}
		#endregion
		#region
		private HostHandshakeParameter _hosthandshake3 = new HostHandshakeParameter();
		public HostHandshakeParameter HostHandshake3
		{
			get { return _hosthandshake3; }
		}
		#endregion
		#region
		private ReceiveBufferSizeParameter _receiveBufferSize3 = new ReceiveBufferSizeParameter();
		public ReceiveBufferSizeParameter ReceiveBufferSize3
		{
			get { return _receiveBufferSize3; }
		}
		#endregion
		#region
		private NewlineParameter _newline3 = new NewlineParameter();
		public NewlineParameter Newline3
		{
			get { return _newline3; }
		}
		#endregion
		#region
		private TransmitBufferSizeParameter _TransmitBufferSize3 = new TransmitBufferSizeParameter();
		public TransmitBufferSizeParameter TransmitBufferSize3
		{
			get { return _TransmitBufferSize3; }
		}
		#endregion
		#region
		/// <summary>
		/// The fourth group, laid out the same as the others.
		/// </summary>
		private BaudrateParameter _Baudrate4 = new BaudrateParameter();
		public BaudrateParameter Baudrate4
		{
			get { return _Baudrate4; }
		}
		#endregion
		#region
		private DatabitsParameter _Databits4 = new DatabitsParameter();
		public DatabitsParameter Databits4
		{
			get { return _Databits4; }
		}
		#endregion
		#region
		private ParityParameter _Parity4 = new ParityParameter();
		public ParityParameter Parity4
		{
			get { return _Parity4; }
		}
		#endregion
		#region
		private StopbitsParameter _Stopbits4 = new StopbitsParameter();
		public StopbitsParameter Stopbits4
		{
			get { return _Stopbits4; }
		}
		#endregion
		#region
		private HostHandshakeParameter _hosthandshake4 = new HostHandshakeParameter();
		public HostHandshakeParameter HostHandshake4
		{
			get { return _hosthandshake4; }
		}
		#endregion
		#region
		private ReceiveBufferSizeParameter _receiveBufferSize4 = new ReceiveBufferSizeParameter();
		public ReceiveBufferSizeParameter ReceiveBufferSize4
		{
			get { return _receiveBufferSize4; }
		}
		#endregion
		#region
		private NewlineParameter _newline4 = new NewlineParameter();
		public NewlineParameter Newline4
		{
			get { return _newline4; }
		}
		#endregion
		#region
		private TransmitBufferSizeParameter _TransmitBufferSize4 = new TransmitBufferSizeParameter();
		public TransmitBufferSizeParameter TransmitBufferSize4
		{
			get { return _TransmitBufferSize4; }
		}
		#endregion
		#region
		/// <summary>
		/// The fifth and last group of these types.
		/// </summary>
		private BaudrateParameter _Baudrate5 = new BaudrateParameter();
		public BaudrateParameter Baudrate5
		{
			get { return _Baudrate5; }
		}
		#endregion
		#region
		private DatabitsParameter _Databits5 = new DatabitsParameter();
		public DatabitsParameter Databits5
		{
			get { return _Databits5; }
		}
		#endregion
		#region
		private ParityParameter _Parity5 = new ParityParameter();
		public ParityParameter Parity5
		{
			get { return _Parity5; }
		}
		#endregion
		#region
		private StopbitsParameter _Stopbits5 = new StopbitsParameter();
		public StopbitsParameter Stopbits5
		{
			get { return _Stopbits5; }
		}
		#endregion
		#region
		private HostHandshakeParameter _hosthandshake5 = new HostHandshakeParameter();
		public HostHandshakeParameter HostHandshake5
		{
			get { return _hosthandshake5; }
		}
		#endregion
		#region
		private ReceiveBufferSizeParameter _receiveBufferSize5 = new ReceiveBufferSizeParameter();
		public ReceiveBufferSizeParameter ReceiveBufferSize5
		{
			get { return _receiveBufferSize5; }
		}
		#endregion
		#region
		private NewlineParameter _newline5 = new NewlineParameter();
		public NewlineParameter Newline5
		{
			get { return _newline5; }
		}
		#endregion
		#region
		private TransmitBufferSizeParameter _TransmitBufferSize5 = new TransmitBufferSizeParameter();
		public TransmitBufferSizeParameter TransmitBufferSize5
		{
			get { return _TransmitBufferSize5; }
		}
		#endregion
		#region
		/// <summary>
		/// Each of these parameters is reset, copied, compared and serialized only through the
		/// collection-wide loops above; none is named in any method body.
		/// </summary>
		private XstartParameter _xstart = new XstartParameter();
		public XstartParameter Xstart
		{
			get { return _xstart; }
		}
		#endregion
		#region
		private WidthParameter _width = new WidthParameter();
		public WidthParameter Width
		{
			get { return _width; }
		}
		#endregion
		#region
		private LengthParameter _length = new LengthParameter();
		public LengthParameter Length
		{
			get { return _length; }
		}
		#endregion
		#region
		private CutterParameter _Cutter = new CutterParameter();
		public CutterParameter Cutter
		{
			get { return _Cutter; }
		}
		#endregion
		#region
		private CutPositionParameter _CutPosition = new CutPositionParameter();
		public CutPositionParameter CutPosition
		{
			get { return _CutPosition; }
		}
		#endregion
		#region
		private LabelTakenSensorParameter _LabelTakenSensor = new LabelTakenSensorParameter();
		public LabelTakenSensorParameter LabelTakenSensor
		{
			get { return _LabelTakenSensor; }
		}
		#endregion
		#region
		private PrintDirectionParameter _PrintDirection = new PrintDirectionParameter();
		public PrintDirectionParameter PrintDirection
		{
			get { return _PrintDirection; }
		}
		#endregion
		#region
		private PrintSpeed200Parameter _PrintSpeed200 = new PrintSpeed200Parameter();
		public PrintSpeed200Parameter PrintSpeed200
		{
			get { return _PrintSpeed200; }
		}
		#endregion
		#region
		private PrintSpeed300Parameter _PrintSpeed300 = new PrintSpeed300Parameter();
		public PrintSpeed300Parameter PrintSpeed300
		{
			get { return _PrintSpeed300; }
		}
		#endregion
		#region
		private TearBarOffsetParameter _TearBarOffset = new TearBarOffsetParameter();
		public TearBarOffsetParameter TearBarOffset
		{
			get { return _TearBarOffset; }
		}
		#endregion
		#region
		private TopFormBackupParameter _TopFormBackup = new TopFormBackupParameter();
		public TopFormBackupParameter TopFormBackup
		{
			get { return _TopFormBackup; }
		}
		#endregion
		#region
		private PointYParameter _PointY = new PointYParameter();
		public PointYParameter PointY
		{
			get { return _PointY; }
		}
		#endregion
		#region
		private PointXParameter _PointX = new PointXParameter();
		public PointXParameter PointX
		{
			get { return _PointX; }
		}
		#endregion
		#region
		private HeadCloseParameter _HeadClose = new HeadCloseParameter();
		public HeadCloseParameter HeadClose
		{
			get { return _HeadClose; }
		}
		#endregion
		#region
		private DensityParameter _Density = new DensityParameter();
		public DensityParameter Density
		{
			get { return _Density; }
		}
		#endregion
		#region
		private PowerUpParameter _PowerUp = new PowerUpParameter();
		public PowerUpParameter PowerUp
		{
			get { return _PowerUp; }
		}
		#endregion
		#region
		private PointTypeParameter _PointType = new PointTypeParameter();
		public PointTypeParameter PointType
		{
			get { return _PointType; }
		}
		#endregion
		#region
		private MediaTypeParameter _MediaType = new MediaTypeParameter();
		public MediaTypeParameter MediaType
		{
			get { return _MediaType; }
		}
		#endregion
		#region
		private PaperTypeParameter _PaperType = new PaperTypeParameter();
		public PaperTypeParameter PaperType
		{
			get { return _PaperType; }
		}
		#endregion
		#region
		private LowDiameterParameter _LowDiameter = new LowDiameterParameter();
		public LowDiameterParameter LowDiameter
		{
			get { return _LowDiameter; }
		}
		#endregion
		#region
		/// <summary>
		/// ImportXml reads this parameter's value from the document to decide whether to apply the
		/// three address parameters that follow it.
		/// </summary>
		private IpSelectionParameter _IpSelection = new IpSelectionParameter();
		public IpSelectionParameter IpSelection
		{
			get { return _IpSelection; }
		}
		#endregion
		#region
		/// <summary>
		/// IpAddress, Netmask and DefaultRouter are applied by ImportXml only when the import
		/// option allows it and IpSelection appears earlier in the document with the value MANUAL.
		/// </summary>
		private IpAddressParameter _IpAddress = new IpAddressParameter();
		public IpAddressParameter IpAddress
		{
			get { return _IpAddress; }
		}
		#endregion
		#region
		private NetmaskParameter _Netmask = new NetmaskParameter();
		public NetmaskParameter Netmask
		{
			get { return _Netmask; }
		}
		#endregion
		#region
		private DefaultRouterParameter _DefaultRouter = new DefaultRouterParameter();
		public DefaultRouterParameter DefaultRouter
		{
			get { return _DefaultRouter; }
		}
		#endregion
		#region
		private NameServerParameter _NameServer = new NameServerParameter();
		public NameServerParameter NameServer
		{
			get { return _NameServer; }
		}
		#endregion
		#region
		/// <summary>
		/// Always skipped by ImportXml; only LoadXml and CopyData can change it.
		/// </summary>
		private MacAddressHexParameter _MacAddressHex = new MacAddressHexParameter();
		public MacAddressHexParameter MacAddressHex
		{
			get { return _MacAddressHex; }
		}
		#endregion
		#region
		/// <summary>
		/// The first of four sets (suffixes 1 to 4) sharing five parameter types; each set keeps
		/// its own instances.
		/// </summary>
		private TrapAddressParameter _TrapAddress1 = new TrapAddressParameter();
		public TrapAddressParameter TrapAddress1
		{
			get { return _TrapAddress1; }
		}
		#endregion
		#region
		private TrapEnableParameter _TrapEnable1 = new TrapEnableParameter();
		public TrapEnableParameter TrapEnable1
		{
			get { return _TrapEnable1; }
		}
		#endregion
		#region
		private TrapNameParameter _TrapName1 = new TrapNameParameter();
		public TrapNameParameter TrapName1
		{
			get { return _TrapName1; }
		}
		#endregion
		#region
		private TrapPortParameter _TrapPort1 = new TrapPortParameter();
		public TrapPortParameter TrapPort1
		{
			get { return _TrapPort1; }
		}
		#endregion
		#region
		private TrapCommunityParameter _TrapCommunity1 = new TrapCommunityParameter();
		public TrapCommunityParameter TrapCommunity1
		{
			get { return _TrapCommunity1; }
		}
		#endregion
		#region
		/// <summary>
		/// The second set of the same five types.
		/// </summary>
		private TrapAddressParameter _TrapAddress2 = new TrapAddressParameter();
		public TrapAddressParameter TrapAddress2
		{
			get { return _TrapAddress2; }
		}
		#endregion
		#region
		private TrapEnableParameter _TrapEnable2 = new TrapEnableParameter();
		public TrapEnableParameter TrapEnable2
		{
			get { return _TrapEnable2; }
		}
		#endregion
		#region
		private TrapNameParameter _TrapName2 = new TrapNameParameter();
		public TrapNameParameter TrapName2
		{
			get { return _TrapName2; }
		}
		#endregion
		#region
		private TrapPortParameter _TrapPort2 = new TrapPortParameter();
		public TrapPortParameter TrapPort2
		{
			get { return _TrapPort2; }
		}
		#endregion
		#region
		private TrapCommunityParameter _TrapCommunity2 = new TrapCommunityParameter();
		public TrapCommunityParameter TrapCommunity2
		{
			get { return _TrapCommunity2; }
		}
		#endregion
		#region
		/// <summary>
		/// The third set of the same five types.
		/// </summary>
		private TrapAddressParameter _TrapAddress3 = new TrapAddressParameter();
		public TrapAddressParameter TrapAddress3
		{
			get { return _TrapAddress3; }
		}
		#endregion
		#region
		private TrapEnableParameter _TrapEnable3 = new TrapEnableParameter();
		public TrapEnableParameter TrapEnable3
		{
			get { return _TrapEnable3; }
		}
		#endregion
		#region
		private TrapNameParameter _TrapName3 = new TrapNameParameter();
		public TrapNameParameter TrapName3
		{
			get { return _TrapName3; }
		}
		#endregion
		#region
		private TrapPortParameter _TrapPort3 = new TrapPortParameter();
		public TrapPortParameter TrapPort3
		{
			get { return _TrapPort3; }
		}
		#endregion
		#region
		private TrapCommunityParameter _TrapCommunity3 = new TrapCommunityParameter();
		public TrapCommunityParameter TrapCommunity3
		{
			get { return _TrapCommunity3; }
		}
		#endregion
		#region
		/// <summary>
		/// The fourth and last set of these types.
		/// </summary>
		private TrapAddressParameter _TrapAddress4 = new TrapAddressParameter();
		public TrapAddressParameter TrapAddress4
		{
			get { return _TrapAddress4; }
		}
		#endregion
		#region
		private TrapEnableParameter _TrapEnable4 = new TrapEnableParameter();
		public TrapEnableParameter TrapEnable4
		{
			get { return _TrapEnable4; }
		}
		#endregion
		#region
		private TrapNameParameter _TrapName4 = new TrapNameParameter();
		public TrapNameParameter TrapName4
		{
			get { return _TrapName4; }
		}
		#endregion
		#region
		private TrapPortParameter _TrapPort4 = new TrapPortParameter();
		public TrapPortParameter TrapPort4
		{
			get { return _TrapPort4; }
		}
		#endregion
		#region
		private TrapCommunityParameter _TrapCommunity4 = new TrapCommunityParameter();
		public TrapCommunityParameter TrapCommunity4
		{
			get { return _TrapCommunity4; }
		}
		#endregion
		#region
		/// <summary>
		/// None of the parameters from here to the ImportXml skip list entries has special
		/// handling; ImportXml applies them whenever IsValid accepts the value.
		/// </summary>
		private IonClientEnableParameter _IonClientEnable = new IonClientEnableParameter();
		public IonClientEnableParameter IonClientEnable
		{
			get { return _IonClientEnable; }
		}
		#endregion
		#region
		private AlertNotificationMethodParameter _AlertNotificationMethod = new AlertNotificationMethodParameter();
		public AlertNotificationMethodParameter AlertNotificationMethod
		{
			get { return _AlertNotificationMethod; }
		}
		#endregion
		#region
		private AlertMailFromAddressParameter _AlertMailFromAddress = new AlertMailFromAddressParameter();
		public AlertMailFromAddressParameter AlertMailFromAddress
		{
			get { return _AlertMailFromAddress; }
		}
		#endregion
		#region
		private AlertMailToAddressParameter _AlertMailToAddress = new AlertMailToAddressParameter();
		public AlertMailToAddressParameter AlertMailToAddress
		{
			get { return _AlertMailToAddress; }
		}
		#endregion
		#region
		private AlertHeadLiftedParameter _AlertHeadLifted = new AlertHeadLiftedParameter();
		public AlertHeadLiftedParameter AlertHeadLifted
		{
			get { return _AlertHeadLifted; }
		}
		#endregion
		#region
		private AlertLabelNotTakenParameter _AlertLabelNotTaken = new AlertLabelNotTakenParameter();
		public AlertLabelNotTakenParameter AlertLabelNotTaken
		{
			get { return _AlertLabelNotTaken; }
		}
		#endregion
		#region
		private AlertCutterErrorParameter _AlertCutterError = new AlertCutterErrorParameter();
		public AlertCutterErrorParameter AlertCutterError
		{
			get { return _AlertCutterError; }
		}
		#endregion
		#region
		private AlertOutOfRibbonParameter _AlertOutOfRibbon = new AlertOutOfRibbonParameter();
		public AlertOutOfRibbonParameter AlertOutOfRibbon
		{
			get { return _AlertOutOfRibbon; }
		}
		#endregion
		#region
		private AlertOutOfPaperParameter _AlertOutOfPaper = new AlertOutOfPaperParameter();
		public AlertOutOfPaperParameter AlertOutOfPaper
		{
			get { return _AlertOutOfPaper; }
		}
		#endregion
		#region
		private AlertPauseModeParameter _AlertPauseMode = new AlertPauseModeParameter();
		public AlertPauseModeParameter AlertPauseMode
		{
			get { return _AlertPauseMode; }
		}
		#endregion
		#region
		private AlertSetupModeParameter _AlertSetupMode = new AlertSetupModeParameter();
		public AlertSetupModeParameter AlertSetupMode
		{
			get { return _AlertSetupMode; }
		}
		#endregion
		#region
		private AlertPrintJobCompleteParameter _AlertPrintJobComplete = new AlertPrintJobCompleteParameter();
		public AlertPrintJobCompleteParameter AlertPrintJobComplete
		{
			get { return _AlertPrintJobComplete; }
		}
		#endregion
		#region
		private AlertOdometerCount1Parameter _AlertOdometerCount1 = new AlertOdometerCount1Parameter();
		public AlertOdometerCount1Parameter AlertOdometerCount1
		{
			get { return _AlertOdometerCount1; }
		}
		#endregion
		#region
		private AvalancheAgentModeParameter _AvalancheAgentMode = new AvalancheAgentModeParameter();
		public AvalancheAgentModeParameter AvalancheAgentMode
		{
			get { return _AvalancheAgentMode; }
		}
		#endregion
		#region
		private AvalancheAgentAddressParameter _AvalancheAgentAddress = new AvalancheAgentAddressParameter();
		public AvalancheAgentAddressParameter AvalancheAgentAddress
		{
			get { return _AvalancheAgentAddress; }
		}
		#endregion
		#region
		private AvalancheAgentPasswordParameter _AvalancheAgentPassword = new AvalancheAgentPasswordParameter();
		public AvalancheAgentPasswordParameter AvalancheAgentPassword
		{
			get { return _AvalancheAgentPassword; }
		}
		#endregion
		#region
		private AvalancheAgentPortParameter _AvalancheAgentPort = new AvalancheAgentPortParameter();
		public AvalancheAgentPortParameter AvalancheAgentPort
		{
			get { return _AvalancheAgentPort; }
		}
		#endregion
		#region
		private AvalancheAgentUserParameter _AvalancheAgentUser = new AvalancheAgentUserParameter();
		public AvalancheAgentUserParameter AvalancheAgentUser
		{
			get { return _AvalancheAgentUser; }
		}
		#endregion
		#region
		private DdnsAliasParameter _DdnsAlias = new DdnsAliasParameter();
		public DdnsAliasParameter DdnsAlias
		{
			get { return _DdnsAlias; }
		}
		#endregion
		#region
		private DdnsTsigkeyParameter _DdnsTsigkey = new DdnsTsigkeyParameter();
		public DdnsTsigkeyParameter DdnsTsigkey
		{
			get { return _DdnsTsigkey; }
		}
		#endregion
		#region
		private DdnsTsigkeynameParameter _DdnsTsigkeyname = new DdnsTsigkeynameParameter();
		public DdnsTsigkeynameParameter DdnsTsigkeyname
		{
			get { return _DdnsTsigkeyname; }
		}
		#endregion
		#region
		private DdnsModeParameter _DdnsMode = new DdnsModeParameter();
		public DdnsModeParameter DdnsMode
		{
			get { return _DdnsMode; }
		}
		#endregion
		#region
		private DdnsRegisteredParameter _DdnsRegistered = new DdnsRegisteredParameter();
		public DdnsRegisteredParameter DdnsRegistered
		{
			get { return _DdnsRegistered; }
		}
		#endregion
		#region
		private DdnsZoneParameter _DdnsZone = new DdnsZoneParameter();
		public DdnsZoneParameter DdnsZone
		{
			get { return _DdnsZone; }
		}
		#endregion
		#region
		private FamilyParameter _Family = new FamilyParameter();
		public FamilyParameter Family
		{
			get { return _Family; }
		}
		#endregion
		#region
		private MultiNetConnectionParameter _MultiNetConnection = new MultiNetConnectionParameter();
		public MultiNetConnectionParameter MultiNetConnection
		{
			get { return _MultiNetConnection; }
		}
		#endregion
		#region
		private PrimaryWinsParameter _PrimaryWins = new PrimaryWinsParameter();
		public PrimaryWinsParameter PrimaryWins
		{
			get { return _PrimaryWins; }
		}
		#endregion
		#region
		/// <summary>
		/// Always skipped by ImportXml, like SetClock and MacAddressHex.
		/// </summary>
		private PrinterNameParameter _PrinterName = new PrinterNameParameter();
		public PrinterNameParameter PrinterName
		{
			get { return _PrinterName; }
		}
		#endregion
		#region
		private RemoteHostNameParameter _RemoteHostName = new RemoteHostNameParameter();
		public RemoteHostNameParameter RemoteHostName
		{
			get { return _RemoteHostName; }
		}
		#endregion
		#region
		private RemoteHostPortParameter _RemoteHostPort = new RemoteHostPortParameter();
		public RemoteHostPortParameter RemoteHostPort
		{
			get { return _RemoteHostPort; }
		}
		#endregion
		#region
		private SecondaryWinsParameter _SecondaryWins = new SecondaryWinsParameter();
		public SecondaryWinsParameter SecondaryWins
		{
			get { return _SecondaryWins; }
		}
		#endregion
		#region
		private SmtpAddressParameter _SmtpAddress = new SmtpAddressParameter();
		public SmtpAddressParameter SmtpAddress
		{
			get { return _SmtpAddress; }
		}
		#endregion
		#region
		private SmtpFromDhcpParameter _SmtpFromDhcp = new SmtpFromDhcpParameter();
		public SmtpFromDhcpParameter SmtpFromDhcp
		{
			get { return _SmtpFromDhcp; }
		}
		#endregion
		#region
		private SmtpPortParameter _SmtpPort = new SmtpPortParameter();
		public SmtpPortParameter SmtpPort
		{
			get { return _SmtpPort; }
		}
		#endregion
		#region
		private SnmpAutFailureTrapParameter _SnmpAutFailureTrap = new SnmpAutFailureTrapParameter();
		public SnmpAutFailureTrapParameter SnmpAutFailureTrap
		{
			get { return _SnmpAutFailureTrap; }
		}
		#endregion
		#region
		/// <summary>
		/// Listed in ImportXml's final skip list, so importing never changes it.
		/// </summary>
		private SnmpSystemNameParameter _SnmpSystemName = new SnmpSystemNameParameter();
		public SnmpSystemNameParameter SnmpSystemName
		{
			get { return _SnmpSystemName; }
		}
		#endregion
		#region
		private SnmpReadCommunityParameter _SnmpReadCommunity = new SnmpReadCommunityParameter();
		public SnmpReadCommunityParameter SnmpReadCommunity
		{
			get { return _SnmpReadCommunity; }
		}
		#endregion
		#region
		private SnmpWriteCommunityParameter _SnmpWriteCommunity = new SnmpWriteCommunityParameter();
		public SnmpWriteCommunityParameter SnmpWriteCommunity
		{
			get { return _SnmpWriteCommunity; }
		}
		#endregion
		#region
		private SystemContactParameter _SystemContact = new SystemContactParameter();
		public SystemContactParameter SystemContact
		{
			get { return _SystemContact; }
		}
		#endregion
		#region
		private SystemLocationParameter _SystemLocation = new SystemLocationParameter();
		public SystemLocationParameter SystemLocation
		{
			get { return _SystemLocation; }
		}
		#endregion
		#region
		private TcpPortParameter _TcpPort = new TcpPortParameter();
		public TcpPortParameter TcpPort
		{
			get { return _TcpPort; }
		}
		#endregion
		#region
		private TimeServerParameter _TimeServer = new TimeServerParameter();
		public TimeServerParameter TimeServer
		{
			get { return _TimeServer; }
		}
		#endregion
		#region
		private SsidParameter _Ssid = new SsidParameter();
		public SsidParameter Ssid
		{
			get { return _Ssid; }
		}
		#endregion
		#region
		/// <summary>
		/// Four instances of one type (suffixes 1 to 4), each stored and serialized under its own
		/// property name.
		/// </summary>
		private WepParameter _Wep1 = new WepParameter();
		public WepParameter Wep1
		{
			get { return _Wep1; }
		}
		#endregion
		#region
		private WepParameter _Wep2 = new WepParameter();
		public WepParameter Wep2
		{
			get { return _Wep2; }
		}
		#endregion
		#region
		private WepParameter _Wep3 = new WepParameter();
		public WepParameter Wep3
		{
			get { return _Wep3; }
		}
		#endregion
		#region
		private WepParameter _Wep4 = new WepParameter();
		public WepParameter Wep4
		{
			get { return _Wep4; }
		}
		#endregion
		#region
		private WepActiveKeyParameter _WepActiveKey = new WepActiveKeyParameter();
		public WepActiveKeyParameter WepActiveKey
		{
			get { return _WepActiveKey; }
		}
		#endregion
		#region
		/// <summary>
		/// Skipped by ImportXml, as are ApMacAddress, SignalStrength and Speed after it.
		/// </summary>
		private WlanActiveParameter _WlanActive = new WlanActiveParameter();
		public WlanActiveParameter WlanActive
		{
			get { return _WlanActive; }
		}
		#endregion
		#region
		private ChannelParameter _Channel = new ChannelParameter();
		public ChannelParameter Channel
		{
			get { return _Channel; }
		}
		#endregion
		#region
		private ApMacAddressParameter _ApMacAddress = new ApMacAddressParameter();
		public ApMacAddressParameter ApMacAddress
		{
			get { return _ApMacAddress; }
		}
		#endregion
		#region
		/// <summary>
		/// Besides being skipped on import, this parameter is the one CompareEquals ignores when
		/// deciding whether two collections match.
		/// </summary>
		private SignalStrengthParameter _SignalStrength = new SignalStrengthParameter();
		public SignalStrengthParameter SignalStrength
		{
			get { return _SignalStrength; }
		}
		#endregion
		#region
		private SpeedParameter _Speed = new SpeedParameter();
		public SpeedParameter Speed
		{
			get { return _Speed; }
		}
		#endregion
		#region
		/// <summary>
		/// Region2, Region and RegionUnlockCode are all in ImportXml's skip list.
		/// </summary>
		private Region2Parameter _region2 = new Region2Parameter();
		public Region2Parameter Region2
		{
			get { return _region2; }
		}
		#endregion
		#region
		private RegionParameter _region = new RegionParameter();
		public RegionParameter Region
		{
			get { return _region; }
		}
		#endregion
		#region
		private RegionUnlockCodeParameter _RegionUnlockCode = new RegionUnlockCodeParameter();
		public RegionUnlockCodeParameter RegionUnlockCode
		{
			get { return _RegionUnlockCode; }
		}
		#endregion
		#region
		private WpaPresharedKeyParameter _wpaPresharedKey = new WpaPresharedKeyParameter();
		public WpaPresharedKeyParameter WpaPresharedKey
		{
			get { return _wpaPresharedKey; }
		}
		#endregion
		#region
		private WpaEnableParameter _wpaEnable = new WpaEnableParameter();
		public WpaEnableParameter WpaEnable
		{
			get { return _wpaEnable; }
		}
		#endregion
		#region
		private Wpa2EnableParameter _wpa2Enable = new Wpa2EnableParameter();
		public Wpa2EnableParameter Wpa2Enable
		{
			get { return _wpa2Enable; }
		}
		#endregion
		#region
		private EapTypeParameter _EapType = new EapTypeParameter();
		public EapTypeParameter EapType
		{
			get { return _EapType; }
		}
		#endregion
		#region
		private OuterNameParameter _outerName = new OuterNameParameter();
		public OuterNameParameter OuterName
		{
			get { return _outerName; }
		}
		#endregion
		#region
		private EapUserParameter _EapUser = new EapUserParameter();
		public EapUserParameter EapUser
		{
			get { return _EapUser; }
		}
		#endregion
		#region
		private EapPasswordParameter _EapPassword = new EapPasswordParameter();
		public EapPasswordParameter EapPassword
		{
			get { return _EapPassword; }
		}
		#endregion
		#region
		private CertificateActionParameter _certificateAction = new CertificateActionParameter();
		public CertificateActionParameter CertificateAction
		{
			get { return _certificateAction; }
		}
		#endregion
		#region
		/// <summary>
		/// Skipped by ImportXml, while CertificateAction, CertificatePath and CertificatePassword
		/// around it are imported normally.
		/// </summary>
		private CertificateNameParameter _CertificateName = new CertificateNameParameter();
		public CertificateNameParameter CertificateName
		{
			get { return _CertificateName; }
		}
		#endregion
		#region
		private CertificatePathParameter _certificatePath = new CertificatePathParameter();
		public CertificatePathParameter CertificatePath
		{
			get { return _certificatePath; }
		}
		#endregion
		#region
		private CertificatePasswordParameter _certificatePassword = new CertificatePasswordParameter();
		public CertificatePasswordParameter CertificatePassword
		{
			get { return _certificatePassword; }
		}
		#endregion
		#region
		private CertValidationParameter _CertValidation = new CertValidationParameter();
		public CertValidationParameter CertValidation
		{
			get { return _CertValidation; }
		}
		#endregion
		#region
		/// <summary>
		/// PACAction and PACName are skipped by ImportXml; PACPath, PACPassword and PACValidation
		/// are imported.
		/// </summary>
		private PACActionParameter _PACAction = new PACActionParameter();
		public PACActionParameter PACAction
		{
			get { return _PACAction; }
		}
		#endregion
		#region
		private PACNameParameter _PACName = new PACNameParameter();
		public PACNameParameter PACName
		{
			get { return _PACName; }
		}
		#endregion
		#region
		private PACPathParameter _PACPath = new PACPathParameter();
		public PACPathParameter PACPath
		{
			get { return _PACPath; }
		}
		#endregion
		#region
		private PACPasswordParameter _PACPassword = new PACPasswordParameter();
		public PACPasswordParameter PACPassword
		{
			get { return _PACPassword; }
		}
		#endregion
		#region
		private PACValidationParameter _PACValidation = new PACValidationParameter();
		public PACValidationParameter PACValidation
		{
			get { return _PACValidation; }
		}
		#endregion
		#region
		private InnerAuthenticationParameter _InnerAuthentication = new InnerAuthenticationParameter();
		public InnerAuthenticationParameter InnerAuthentication
		{
			get { return _InnerAuthentication; }
		}
		#endregion
		#region
		/// <summary>
		/// Two separate instances of one type, serialized as ServerCommonName1 and
		/// ServerCommonName2.
		/// </summary>
		private ServerCommonNameParameter _ServerCommonName1 = new ServerCommonNameParameter();
		public ServerCommonNameParameter ServerCommonName1
		{
			get { return _ServerCommonName1; }
		}
		#endregion
		#region
		private ServerCommonNameParameter _ServerCommonName2 = new ServerCommonNameParameter();
		public ServerCommonNameParameter ServerCommonName2
		{
			get { return _ServerCommonName2; }
		}
		#endregion
		#region
		/// <summary>
		/// Skipped by ImportXml.
		/// </summary>
		private AuthenticationStateParameter _authenticationState = new AuthenticationStateParameter();
		public AuthenticationStateParameter AuthenticationState
		{
			get { return _authenticationState; }
		}
		#endregion
		#region
		/// <summary>
		/// Skipped by ImportXml. The property name starts with a letter, and that exact name is
		/// what the skip list compares against.
		/// </summary>
		private A8021xActiveParameter _A8021xActive = new A8021xActiveParameter();
		public A8021xActiveParameter A8021xActive
		{
			get { return _A8021xActive; }
		}
		#endregion
		#region
		private RfidEnableParameter _rfidEnable = new RfidEnableParameter();
		public RfidEnableParameter RfidEnable
		{
			get { return _rfidEnable; }
		}
		#endregion
		#region
		private RfidRetriesParameter _rfidRetries = new RfidRetriesParameter();
		public RfidRetriesParameter RfidRetries
		{
			get { return _rfidRetries; }
		}
		#endregion
		#region
		private RfidTagAdjustParameter _rfidTagAdjust = new RfidTagAdjustParameter();
		public RfidTagAdjustParameter RfidTagAdjust
		{
			get { return _rfidTagAdjust; }
		}
		#endregion
		#region
		private RfidVoidTextParameter _rfidVoidText = new RfidVoidTextParameter();
		public RfidVoidTextParameter RfidVoidText
		{
			get { return _rfidVoidText; }
		}
		#endregion
		#region
		private RfidFieldStrengthParameter _rfidFieldStrength = new RfidFieldStrengthParameter();
		public RfidFieldStrengthParameter RfidFieldStrength
		{
			get { return _rfidFieldStrength; }
		}
		#endregion
		#region
		private SetupKeyParameter _setupKey = new SetupKeyParameter();
		public SetupKeyParameter SetupKey
		{
			get { return _setupKey; }
		}
		#endregion
		#region
		private HpJetAdminParameter _hpJetAdmin = new HpJetAdminParameter();
		public HpJetAdminParameter HpJetAdmin
		{
			get { return _hpJetAdmin; }
		}
		#endregion
		#region
		/// <summary>
		/// Skipped by ImportXml.
		/// </summary>
		private LastTcomTimeParameter _lastTcomTime = new LastTcomTimeParameter();
		public LastTcomTimeParameter LastTcomTime
		{
			get { return _lastTcomTime; }
		}
		#endregion
		#region
		private RoamingParameter _roaming = new RoamingParameter();
		public RoamingParameter Roaming
		{
			get { return _roaming; }
		}
		#endregion
		#region
		private RoamingWithoutRoamingOffParameter _roamingWithoutRoamingOff = new RoamingWithoutRoamingOffParameter();
		public RoamingWithoutRoamingOffParameter RoamingWithoutRoamingOff
		{
			get { return _roamingWithoutRoamingOff; }
		}
		#endregion
		#region
		private ClipDefaultParameter _clipDefault = new ClipDefaultParameter();
		public ClipDefaultParameter ClipDefault
		{
			get { return _clipDefault; }
		}
		#endregion
		#region
		private AuthenticationParameter _authentication = new AuthenticationParameter();
		public AuthenticationParameter Authentication
		{
			get { return _authentication; }
		}
		#endregion
		#region
		private AuthenticationWithoutAutoParameter _authenticationWithoutAuto = new AuthenticationWithoutAutoParameter();
		public AuthenticationWithoutAutoParameter AuthenticationWithoutAuto
		{
			get { return _authenticationWithoutAuto; }
		}
		#endregion
		#region
		private ComInterfaceParameter _comInterface = new ComInterfaceParameter();
		public ComInterfaceParameter ComInterface
		{
			get { return _comInterface; }
		}
		#endregion
		#region
		private UsbKeyboardParameter _usbKeyboard = new UsbKeyboardParameter();
		public UsbKeyboardParameter UsbKeyboard
		{
			get { return _usbKeyboard; }
		}
		#endregion
		#region
		private BTAuthenticateParameter _btAuthenticate = new BTAuthenticateParameter();
		public BTAuthenticateParameter BTAuthenticate
		{
			get { return _btAuthenticate; }
		}
		#endregion
		#region
		private BTConnectParameter _btConnect = new BTConnectParameter();
		public BTConnectParameter BTConnect
		{
			get { return _btConnect; }
		}
		#endregion
		#region
		private BTDiscoverParameter _btDiscover = new BTDiscoverParameter();
		public BTDiscoverParameter BTDiscover
		{
			get { return _btDiscover; }
		}
		#endregion
		#region
		private BTPassKeyParameter _btPassKey = new BTPassKeyParameter();
		public BTPassKeyParameter BTPassKey
		{
			get { return _btPassKey; }
		}
		#endregion
		#region
		private BTReserveParameter _btReserve = new BTReserveParameter();
		public BTReserveParameter BTReserve
		{
			get { return _btReserve; }
		}
		#endregion
		#region
		private BTEncryptParameter _btEncrypt = new BTEncryptParameter();
		public BTEncryptParameter BTEncrypt
		{
			get { return _btEncrypt; }
		}
		#endregion
		#region
		private DisplayContrastParameter _displayContrast = new DisplayContrastParameter();
		public DisplayContrastParameter DisplayContrast
		{
			get { return _displayContrast; }
		}
		#endregion
		#region
		private DisplayOrientationParameter _displayOrientation = new DisplayOrientationParameter();
		public DisplayOrientationParameter DisplayOrientation
		{
			get { return _displayOrientation; }
		}
		#endregion
		#region
		private SleepTimerParameter _sleepTimer = new SleepTimerParameter();
		public SleepTimerParameter SleepTimer
		{
			get { return _sleepTimer; }
		}
		#endregion
		#region
		private StandbyTimerParameter _standbyTimer = new StandbyTimerParameter();
		public StandbyTimerParameter StandbyTimer
		{
			get { return _standbyTimer; }
		}
		#endregion
		#region
		private LowPowerParameter _lowPower = new LowPowerParameter();
		public LowPowerParameter LowPower
		{
			get { return _lowPower; }
		}
		#endregion
		#region
		/// <summary>
		/// BTDeviceAddress and BTDeviceName are skipped by ImportXml; the other BT parameters above
		/// are imported.
		/// </summary>
		private BTDeviceAddressParameter _btDeviceAddress = new BTDeviceAddressParameter();
		public BTDeviceAddressParameter BTDeviceAddress
		{
			get { return _btDeviceAddress; }
		}
		#endregion
		#region
		private BTDeviceNameParameter _btDeviceName = new BTDeviceNameParameter();
		public BTDeviceNameParameter BTDeviceName
		{
			get { return _btDeviceName; }
		}
		#endregion
		#region
		/// <summary>
		/// All three battery parameters are in ImportXml's skip list.
		/// </summary>
		private BatteryVoltageParameter _batteryVoltage = new BatteryVoltageParameter();
		public BatteryVoltageParameter BatteryVoltage
		{
			get { return _batteryVoltage; }
		}
		#endregion
		#region
		private BatteryStatusParameter _batteryStatus = new BatteryStatusParameter();
		public BatteryStatusParameter BatteryStatus
		{
			get { return _batteryStatus; }
		}
		#endregion
		#region
		private BatteryChargingStatusParameter _batteryChargingStatus = new BatteryChargingStatusParameter();
		public BatteryChargingStatusParameter BatteryChargingStatus
		{
			get { return _batteryChargingStatus; }
		}
		#endregion
		#region
		private AlertDoorOpenParameter _alertDoorOpen = new AlertDoorOpenParameter();
		public AlertDoorOpenParameter AlertDoorOpen
		{
			get { return _alertDoorOpen; }
		}
		#endregion
		#region
		private PowerModeParameter _powerMode = new PowerModeParameter();
		public PowerModeParameter PowerMode
		{
			get { return _powerMode; }
		}
		#endregion
		#region
		private AdHocParameter _adhoc = new AdHocParameter();
		public AdHocParameter AdHoc
		{
			get { return _adhoc; }
		}
		#endregion
		#region
		private WepOnOffParameter _wepOnOff = new WepOnOffParameter();
		public WepOnOffParameter WepOnOff
		{
			get { return _wepOnOff; }
		}
		#endregion
		#region
		/// <summary>
		/// Languages and DTOnly are skipped by ImportXml.
		/// </summary>
		private LanguagesParameter _languages = new LanguagesParameter();
		public LanguagesParameter Languages
		{
			get { return _languages; }
		}
		#endregion
		#region
		private DTOnlyParameter _dtonly = new DTOnlyParameter();
		public DTOnlyParameter DTOnly
		{
			get { return _dtonly; }
		}
		#endregion
		#region
		/// <summary>
		/// Skipped by ImportXml.
		/// </summary>
		private CPUBoardRevParameter _cpuboardrev = new CPUBoardRevParameter();
		public CPUBoardRevParameter CPUBoardRev
		{
			get { return _cpuboardrev; }
		}
		#endregion
		#region
		/// <summary>
		/// Not in any skip list, so ImportXml applies it whenever IsValid accepts the value.
		/// </summary>
		private NetworkTypeParameter _networktype = new NetworkTypeParameter();
		public NetworkTypeParameter NetworkType
		{
			get { return _networktype; }
		}
		#endregion
		#region
		/// <summary>
		/// Skipped by ImportXml, unlike NetworkType above. As the last property declared here, it
		/// is still included in every reflection-driven loop like the others.
		/// </summary>
		private LastNetworkTypeParameter _lastnetworktype = new LastNetworkTypeParameter();
		public LastNetworkTypeParameter LastNetworkType
		{
			get { return _lastnetworktype; }
		} 
		#endregion
	}
}
