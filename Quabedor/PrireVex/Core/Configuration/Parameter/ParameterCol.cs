/*
 * Holds one fixed instance of each printer setting as a public read-only property and handles the
 * set as a whole through reflection. Every public property whose value is an IParameter is picked
 * up by GetProperties, so enumeration, comparison, copying, text dumps and XML round-trips need no
 * per-setting code. Init subscribes to each setting's Change event. param_Change then either
 * forwards a change at once to this object's own Change event or, between BeginBatchUpdate and
 * EndBatchUpdate, records it so that one aggregate event fires at the end. GetXML writes values as
 * Parameter elements keyed by property name, and LoadXml and ImportXml read them back by name
 * through GetParameterHashtable, each inside a batch.
 */
using System;
using System.Text;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.IO;


namespace Quabedor.PrireVex.Core.Configuration.Parameter
{

	/// <summary>
	/// Each instance owns its own parameter objects, created by the field initializers, so two
	/// collections do not share a setting; CopyData moves values between them as text.
	/// </summary>
	public class ParameterCol
	{

		#region private member

		/// <summary>
		/// Set by any parameter change, batched or not, and cleared only by ResetChangedStatus;
		/// clearing a single parameter's flag in LoadXml does not clear it.
		/// </summary>
		private bool _changed;

		/// <summary>
		/// True between BeginBatchUpdate and EndBatchUpdate; while it is set, param_Change holds
		/// back per-parameter events.
		/// </summary>
		private bool _batchUpdate;
		/// <summary>
		/// Records whether any parameter changed during the current batch, so EndBatchUpdate raises
		/// its single event only when something actually changed.
		/// </summary>
		private bool _changedByBatchUpdate;

		/// <summary>
		/// Field initializers run before the constructor body, so every parameter object already
		/// exists when Init walks the properties to subscribe to them.
		/// </summary>
		private AdminPasswordParameter _adminPassword = new AdminPasswordParameter();
		private CFCardParameter _cfcard = new CFCardParameter();
		private CFCardMemoryParameter _cfcardmemory = new CFCardMemoryParameter();
		private CFCardMemoryFreeParameter _cfcardmemoryfree = new CFCardMemoryFreeParameter();
		private CFCardMemoryAvailableParameter _cfcardmemoryavailable = new CFCardMemoryAvailableParameter();
		private SelectedMemoryParameter _selectedmemory = new SelectedMemoryParameter();

		private BaudrateParameter _baudrate = new BaudrateParameter();
		private DatabitsParameter _databits = new DatabitsParameter();
		private ParityParameter _parity = new ParityParameter();
		private StopbitsParameter _stopbits = new StopbitsParameter();
		private HostHandshakeParameter _hosthandshake = new HostHandshakeParameter();

		private WidthParameter _width = new WidthParameter();
		private LengthParameter _length = new LengthParameter();
		private PrintSpeed200Parameter _PrintSpeed200 = new PrintSpeed200Parameter();
		private PrintSpeed300Parameter _PrintSpeed300 = new PrintSpeed300Parameter();
		private DensityParameter _Density = new DensityParameter();
		private GapParameter _Gap = new GapParameter();
		private MediaTypeParameter _MediaType = new MediaTypeParameter();
		private PaperTypeParameter _PaperType = new PaperTypeParameter();

		private IpSelectionParameter _IpSelection = new IpSelectionParameter();
		private IpAddressParameter _IpAddress = new IpAddressParameter();
		private NetmaskParameter _Netmask = new NetmaskParameter();
		private DefaultRouterParameter _DefaultRouter = new DefaultRouterParameter();
		private NameServerParameter _NameServer = new NameServerParameter();
		private MacAddressHexParameter _MacAddressHex = new MacAddressHexParameter();
		private TrapAddressParameter _TrapAddress = new TrapAddressParameter();
		private TrapEnableParameter _TrapEnable = new TrapEnableParameter();
		private TrapNameParameter _TrapName = new TrapNameParameter();
		private TrapPortParameter _TrapPort = new TrapPortParameter();
		private TrapCommunityParameter _TrapCommunity = new TrapCommunityParameter();

		private AlertMailFromAddressParameter _AlertMailFromAddress = new AlertMailFromAddressParameter();
		private AlertMailToAddressParameter _AlertMailToAddress = new AlertMailToAddressParameter();
		/// <summary>
		/// Twenty description slots, followed by twenty mail-mode and twenty SNMP-mode slots; each
		/// is its own property and so its own XML entry, from AlertDescription1 to
		/// AlertDescription20 and likewise for the others.
		/// </summary>
		private AlertDescriptionParameter _alertdescription1 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription2 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription3 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription4 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription5 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription6 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription7 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription8 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription9 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription10 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription11 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription12 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription13 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription14 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription15 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription16 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription17 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription18 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription19 = new AlertDescriptionParameter();
		private AlertDescriptionParameter _alertdescription20 = new AlertDescriptionParameter();
		private AlertMailModeParameter _alertmailmode1 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode2 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode3 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode4 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode5 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode6 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode7 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode8 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode9 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode10 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode11 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode12 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode13 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode14 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode15 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode16 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode17 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode18 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode19 = new AlertMailModeParameter();
		private AlertMailModeParameter _alertmailmode20 = new AlertMailModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode1 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode2 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode3 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode4 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode5 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode6 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode7 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode8 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode9 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode10 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode11 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode12 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode13 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode14 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode15 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode16 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode17 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode18 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode19 = new AlertSnmpModeParameter();
		private AlertSnmpModeParameter _alertsnmpmode20 = new AlertSnmpModeParameter();

		private PrinterNameParameter _PrinterName = new PrinterNameParameter();
		private SmtpAddressParameter _SmtpAddress = new SmtpAddressParameter();
		private SmtpPortParameter _SmtpPort = new SmtpPortParameter();
		private SmtpSubjectParameter _SmtpSubject = new SmtpSubjectParameter();
		private SnmpAutFailureTrapParameter _SnmpAutFailureTrap = new SnmpAutFailureTrapParameter();
		private SnmpSystemNameParameter _SnmpSystemName = new SnmpSystemNameParameter();
		private SnmpReadCommunityParameter _SnmpReadCommunity = new SnmpReadCommunityParameter();
		private SnmpPortParameter _SnmpPort = new SnmpPortParameter();
		private SystemContactParameter _SystemContact = new SystemContactParameter();
		private SystemLocationParameter _SystemLocation = new SystemLocationParameter();
		private TcpPortParameter _TcpPort = new TcpPortParameter();
		private LastTcomTimeParameter _lastTcomTime = new LastTcomTimeParameter();

		private RAMParameter _ram = new RAMParameter();
		private FlashParameter _flash = new FlashParameter();
		private FlashFreeParameter _flashFree = new FlashFreeParameter();
		private FlashAvailableParameter _flashAvailable = new FlashAvailableParameter();

		private EthernetFirmwareVersionParameter _ethernetFirmwareVersion = new EthernetFirmwareVersionParameter();
		#endregion

		#region Constructor
		public ParameterCol()
		{
			// Without this subscription, changes inside the parameters would never reach _changed
			// or the Change event.
			Init();
		}

		/// <summary>
		/// Hooks param_Change to the Change event of each IParameter found by GetProperties.
		/// Because it is public, calling it again adds a second subscription per parameter, after
		/// which each change runs param_Change twice.
		/// </summary>
		public void Init()
		{
			foreach(PropertyInfo pi in GetProperties())
			{
				if (pi.GetValue(this,null) is IParameter)
				{
					IParameter param = (IParameter)pi.GetValue(this, null);
					param.Change += new ParameterEventHandler(param_Change);
				}
			}
		}

        /// <summary>
        /// Restores defaults only for Active parameters; inactive ones keep their values. The type
        /// tests run in order, and a parameter that matches none of the five base types is left
        /// unchanged. Enumerated, integer and double values are assigned through their Value
        /// setters, while string and alert parameters reset themselves through SetDefault. No batch
        /// is opened, so each change that reaches param_Change is forwarded as its own event.
        /// </summary>
        public void ResetValueToDefault()
        {
            foreach (IParameter param in GetParameters())
            {
                if (param.Active)
                {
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

		/// <summary>
		/// Builds, for each parameter, a short name and a description of its allowed values; when
		/// model is non-empty it is appended after a colon.
		/// </summary>
		public void DumpParameters(string model)
		{
			IParameter[] ary = GetParameters();
			for(int i=0; i <ary.Length; i++)
			{
				string name = ary[i].GetType().ToString();
				// Example: a BaudrateParameter with model X gives Baudrate:X. Replace removes
				// every occurrence of Parameter in the type name, not only the suffix.
				name = name.Replace("Quabedor.PrireVex.Core.Configuration.Parameter.", "");
				name = name.Replace("Parameter", "");
				if(model.Length != 0) name = name + ":" + model;

				string values = string.Empty;
				if (ary[i] is EnumeratedParameterBase)
				{
					// Enumerated parameters list their printer values joined by commas, so values
					// a, b, c give a,b,c; the length check keeps a comma off the front.
					string[] maker_enums = ((EnumeratedParameterBase)ary[i]).GetPrinterValues();
					foreach(string me in maker_enums)
					{
						if(values.Length != 0) values += ",";
						values += me;
					}
				}
				else if (ary[i] is IntegerParameterBase)
				{
					IntegerParameterBase i_ary = (IntegerParameterBase)ary[i];
					// Integer and double parameters describe their range instead, in the form
					// Default:5,Max:10,Min:1; other parameter kinds leave values empty.
					values = string.Format("Default:{0},Max:{1},Min:{2}", i_ary.DefaultValue.ToString(), i_ary.MaxValue.ToString(), i_ary.MinValue.ToString());
				}
				else if (ary[i] is DoubleParameterBase)
				{
					DoubleParameterBase d_ary = (DoubleParameterBase)ary[i];
					values = string.Format("Default:{0},Max:{1},Min:{2}", d_ary.DefaultValue.ToString(), d_ary.MaxValue.ToString(), d_ary.MinValue.ToString());
				}

                if (values.Length != 0)
                {
                    string tmp = ary[i].Active ? "Active" : "Inactive";
                }
			}
		}
		#endregion

		#region Batch update
		/// <summary>
		/// Clears _changedByBatchUpdate so changes from an earlier batch are not counted. Batches
		/// do not nest: an inner EndBatchUpdate ends the outer batch too. For example, if a caller
		/// opens a batch and then calls CopyData or LoadXml, every change after that call is
		/// forwarded one by one.
		/// </summary>
		public void BeginBatchUpdate()
		{
			_batchUpdate = true;
			_changedByBatchUpdate = false;
		}

		/// <summary>
		/// The flag is copied before it is cleared so that the event fires only when a batch was
		/// actually open; calling this without a matching BeginBatchUpdate does nothing. The
		/// aggregate event has this collection as sender and a ChangeEventArgs with no parameter,
		/// unlike the per-parameter events.
		/// </summary>
		public void EndBatchUpdate()
		{
			bool _batchUpdate2 = _batchUpdate;
			_batchUpdate = false;
			if((_batchUpdate2) && (_changedByBatchUpdate))
			{
				OnChange(this, new ChangeEventArgs());
			}
		}
		#endregion

		#region event
		/// <summary>
		/// Backing delegate for Change. The accessors are marked MethodImplOptions.Synchronized, so
		/// subscribe and unsubscribe calls from different threads are serialized on this instance.
		/// </summary>
		private ChangeEventHandler _changeHandler;

		public event ChangeEventHandler Change
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				_changeHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { _changeHandler -= value; }
		}
		#endregion


		#region public method

		/// <summary>
		/// Returns the parameter objects in GetProperties order; each call reads the getters again
		/// and builds a new array.
		/// </summary>
		public IParameter[] GetParameters()
		{
			ArrayList ary = new ArrayList();
			foreach(PropertyInfo pi in GetProperties())
			{
				if(pi.GetValue(this,null) is IParameter)
				{
					ary.Add(pi.GetValue(this,null));
				}
			}
			return (IParameter[])ary.ToArray(typeof(IParameter));
		}

		/// <summary>
		/// Lists the public properties of the runtime type, including any a derived class adds,
		/// whose current value is an IParameter; Changed and any property whose getter returns null
		/// are dropped. Every getter is read to decide. The loop runs backwards so RemoveAt never
		/// shifts an index still to be visited. Order is whatever Type.GetProperties returns, and
		/// the other methods pair parameters across collections by PropertyInfo rather than by
		/// position.
		/// </summary>
		public PropertyInfo[] GetProperties()
		{
			ArrayList ary = new ArrayList(GetType().GetProperties());
			for(int i=ary.Count - 1; i >= 0; i--)
			{
				if(!(((PropertyInfo)ary[i]).GetValue(this, null) is IParameter))
				{
					ary.RemoveAt(i);
				}
			}
			return (PropertyInfo[])ary.ToArray(typeof(PropertyInfo));
		}

		/// <summary>
		/// True once any parameter has raised Change since the last ResetChangedStatus.
		/// </summary>
		public bool Changed
		{
			get { return _changed; }
		}

		/// <summary>
		/// Clears each parameter's own changed flag, which GetXML writes as the Changed attribute,
		/// and then the collection flag.
		/// </summary>
		public void ResetChangedStatus()
		{
			foreach(IParameter param in GetParameters())
			{
				param.ResetChangedStatus();
			}
			_changed = false;
		}
		#endregion

		#region private method
		/// <summary>
		/// Every parameter change marks the collection changed. Outside a batch it is forwarded at
		/// once with the original sender and the changed parameter; inside a batch it only sets
		/// _changedByBatchUpdate for EndBatchUpdate.
		/// </summary>
		private void param_Change(object sender, ParameterEventArgs e)
		{
			_changed = true;
			if(!(_batchUpdate))
			{
				OnChange(sender, new ChangeEventArgs(e.Parameter));
			}
			else
			{
				_changedByBatchUpdate = true;
			}
		}

		protected void OnChange(object sender, ChangeEventArgs e)
		{
			// The delegate is copied to a local before the null test, so a handler removed on
			// another thread between the test and the call cannot leave a null delegate to invoke.
			ChangeEventHandler handler = _changeHandler;
			if(handler != null)
			{
				handler(sender, e);
			}
		}
		#endregion

		/// <summary>
		/// Lists only Active parameters, one per line as property name = value text; for example, a
		/// property Gap whose text is 3 gives Gap = 3.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach(PropertyInfo pi in GetProperties())
			{
				IParameter param = (IParameter)pi.GetValue(this, null);
				if(param.Active)
				{
					sb.Append(string.Format("{0} = {1}\n", pi.Name, param.ToString()));
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Lists every parameter, active or not, with the Active flag in parentheses, such as Gap =
		/// 3 (False).
		/// </summary>
		public string ToStringAll()
		{
			StringBuilder sb = new StringBuilder();
			foreach(PropertyInfo pi in GetProperties())
			{
				IParameter param = (IParameter)pi.GetValue(this, null);
				sb.Append(string.Format("{0} = {1} ({2})\n", pi.Name, param.ToString(), param.Active.ToString()));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Compare is equals with other ParameterCol
		/// </summary>
		/// <param name="obj">Compare with other ParameterCol</param>
		/// <returns>Parameter's values are all same or not</returns>
		public bool CompareEquals(object obj)
		{
			// Protected parameters are excluded by default.
			return CompareEquals(obj, true);
		}

		/// <summary>
		/// Compare is equals with other ParameterCol
		/// </summary>
		/// <param name="obj">Compare with other ParameterCol</param>
		/// <param name="excludeProtectedFields">Exclude protected field when comparing</param>
		/// <returns>Parameter's values are all same or not</returns>
		public bool CompareEquals(object obj, bool excludeProtectedFields)
		{
			// Values are compared as text using String.CompareTo, which uses current-culture
			// comparison.
			bool result = false;
			// obj must have exactly the same runtime type; a derived or different type returns
			// false, and a null obj throws from GetType.
			if(obj.GetType() == GetType())
			{
				foreach(PropertyInfo pi in GetProperties())
				{
					IParameter param1 = (IParameter)pi.GetValue(this, null);
					IParameter param2 = (IParameter)pi.GetValue(obj, null);
					// result becomes true on each match, and the loop stops at the first
					// difference that counts. With excludeProtectedFields true, a differing
					// protected parameter neither sets nor clears result, so result keeps the
					// value from the property before it. For example, an equal A followed by a
					// differing protected P gives true, while a collection with no parameters
					// gives false.
					if(param1.ToString().CompareTo(param2.ToString()) == 0)
					{
						result = true;
					}
					else
					{
						if(excludeProtectedFields == false)
						{
							result = false;
							break;
						}
						if(param1.Protected == false)
						{
							result = false;
							break;
						}
					}
				}
			}

			return result;
		}

		public void CopyData(ParameterCol parameters)
		{
			// Protected parameters keep their current values.
			CopyData(parameters, true);
		}

		/// <summary>
		/// Copies each value as text: the source parameter's ToString is fed to this parameter's
		/// FromString. Properties are taken from this object's type, so a source lacking one of
		/// them makes GetValue throw. The copy runs inside a batch, so subscribers get one
		/// aggregate Change at the end, and EndBatchUpdate runs in finally even when a copy fails.
		/// </summary>
		public void CopyData(ParameterCol parameters, bool excludeProtectedFields)
		{
			// Declared outside the try so the catch can name the last parameters reached.
			IParameter param1 = null;
			IParameter param2 = null;

			try
			{
				BeginBatchUpdate();

				foreach(PropertyInfo pi in GetProperties())
				{
					param1 = (IParameter)pi.GetValue(this, null);
					param2 = (IParameter)pi.GetValue(parameters, null);

					if(excludeProtectedFields == false)
					{
						param1.FromString(param2.ToString());
					}
					else if(param1.Protected == false)
					{
						param1.FromString(param2.ToString());
					}
				}
			}
			catch(Exception ex)
			{
				// Any failure is rethrown as an ApplicationException whose message gives this
				// parameter's type name, the source value text and the original exception.
				// Parameters copied before the failure keep their new values.
				throw new System.ApplicationException(
					String.Format("Failed to copy parameter value. Parameter: {0} = {1}\n{2}", (param1 == null) ? String.Empty : param1.GetType().Name, (param2 == null) ? String.Empty : param2.ToString(), ex));
			}
			finally
			{
				EndBatchUpdate();
			}

		}

		/// <summary>
		/// Produces an indented XML document with a Parameters root and one Parameter element per
		/// property. Each element carries Name, the property name, and Changed attributes, with the
		/// value as text. LoadXml and ImportXml read this format.
		/// </summary>
		public string GetXML()
		{
			StringWriter sw = new StringWriter();
			XmlTextWriter xw = new XmlTextWriter(sw);
			try
			{
				xw.Formatting = Formatting.Indented;
				xw.WriteStartDocument();
				ParameterCol paramCol = this;

				xw.WriteStartElement("Parameters");
				foreach(PropertyInfo pi in paramCol.GetProperties())
				{
					IParameter param = (IParameter)pi.GetValue(paramCol, null);
					xw.WriteStartElement("Parameter");
					xw.WriteAttributeString("Name", pi.Name);
					// XmlConvert writes true or false, which the loaders read back with
					// XmlConvert.ToBoolean.
					xw.WriteAttributeString("Changed", XmlConvert.ToString(param.Changed));
					// A protected parameter with a non-empty value is encrypted with the same key
					// string the loaders pass to Decrypt. An empty protected value is written as
					// empty text, which reads back as a null value and so skips decryption.
					if(param.Protected && param.ToString().Length > 0)
					{
						xw.WriteString(Quabedor.Fingerprint.Core.Crypto.Encrypt(param.ToString(), "CRYPTO_KEY_PLACEHOLDER"));
					}
					else
					{
						xw.WriteString(param.ToString());
					}
					xw.WriteEndElement();
				}
				xw.WriteEndElement();
				xw.WriteEndDocument();
			}
			catch(Exception)
			{
			}
			finally
			{
				// Closing the StringWriter keeps its text available to ToString. Because the catch
				// swallows exceptions, a failure returns whatever part of the document was already
				// written.
				sw.Close();
			}
			// A StringWriter reports UTF-16, so the declaration is written as utf-16; this
			// rewrites it so the returned text declares utf-8.
			return sw.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
 		}

		public void LoadXml(string xml)
		{
			// Changed flags are restored from the document.
			LoadXml(xml, true);
		}

		/// <summary>
		/// Reads a document in GetXML's format. Only direct children of the first Parameters
		/// element found anywhere are read, and children with other names are ignored. The whole
		/// load runs in a batch, so one aggregate Change follows. Any error, including a document
		/// that fails to parse, is swallowed.
		/// </summary>
		public void LoadXml(string xml, bool objectRestore)
		{
			try
			{
				BeginBatchUpdate();
				XmlDocument xmldoc = new XmlDocument();
				// With no resolver, the parser does not fetch external DTDs or entities that the
				// document references.
				xmldoc.XmlResolver = null;
				xmldoc.LoadXml(xml);

 				XmlNode params1 = xmldoc.SelectSingleNode("//Parameters");

				if(params1 != null)
				{
					Hashtable ht = GetParameterHashtable();

					params1 = params1.FirstChild;
					while(params1 != null)
					{
						if(params1.Name == "Parameter")
						{
							try
							{
								// A missing Name or Changed attribute, or a Changed value that
								// XmlConvert cannot read as a boolean, throws here; the inner
								// catch skips just that element and continues with the next
								// sibling.
								string name = params1.Attributes.GetNamedItem("Name").Value;
								bool changed = XmlConvert.ToBoolean(params1.Attributes.GetNamedItem("Changed").Value);
								string value = null;
								if(params1.FirstChild != null)
								{
									// Value is the text of the first child node, so an empty
									// element leaves value null.
									value = params1.FirstChild.Value;
								}

								// Names are matched case-sensitively against property names; an
								// unknown name yields null and is ignored.
								IParameter param = (IParameter)ht[name];
								if(param != null)
								{
									if(param.Protected && value != null)
									{
										value = Quabedor.Fingerprint.Core.Crypto.Decrypt(value, "CRYPTO_KEY_PLACEHOLDER");
									}
									// A value rejected by IsValid is skipped, leaving the current
									// value. When objectRestore is true, an element marked Changed
									// false has its parameter's flag cleared after FromString, so
									// the loaded flags mirror the saved ones. The collection's own
									// _changed flag is not cleared.
									if(param.IsValid(value))
									{
										param.FromString(value);
										if(objectRestore)
										{
											if (changed == false) param.ResetChangedStatus();
										}
									}
								}
							}
							catch(Exception)
							{
							}
						}
						params1 = params1.NextSibling;
					}
				}
			}
			catch(Exception)
			{
			}
			finally
			{
				EndBatchUpdate();
			}
		}

		/// <summary>
		/// Works like LoadXml but skips values the printer reports itself, and may skip addressing.
		/// importIPOption "NotImport" always skips the addresses. A document that fails to parse
		/// throws.
		/// </summary>
		public void ImportXml(string xml, bool objectRestore, string importIPOption)
		{
			try
			{
				// These hold the IpSelection and Ipv6Selection texts seen so far, with the names
				// matched case-insensitively. Elements are read in document order, so an
				// IpAddress, Netmask or DefaultRouter element that comes before IpSelection sees
				// an empty selection and is skipped, even when the document sets IpSelection to
				// Manual.
				string ipselection = "";
				string ipv6selection = "";

				BeginBatchUpdate();
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.XmlResolver = null;
				xmldoc.LoadXml(xml);

				XmlNode params1 = xmldoc.SelectSingleNode("//Parameters");

				if(params1 != null)
				{
					Hashtable ht = GetParameterHashtable();
					
					params1 = params1.FirstChild;
					while(params1 != null)
					{
						if(params1.Name == "Parameter")
						{
							try
							{
								string name = params1.Attributes.GetNamedItem("Name").Value;
								bool changed = XmlConvert.ToBoolean(params1.Attributes.GetNamedItem("Changed").Value);
								string value = null;
								if(params1.FirstChild != null)
								{
									value = params1.FirstChild.Value;
								}
								// Example: with any option other than NotImport and an earlier
								// IpSelection of manual in any case, IpAddress is imported; with
								// NotImport, or any other selection text, the three address values
								// are skipped. Ipv6Address follows the same rule with
								// Ipv6Selection.
								if(name.ToUpper() == "IPSELECTION")
								{
									ipselection = value;
								}
								if(name.ToUpper() == "IPV6SELECTION")
								{
									ipv6selection = value;
								}
  
								// These names, and the memory, time and firmware names below, are
								// skipped whatever the options. The comparisons are
								// case-sensitive, so a differently cased name falls through to the
								// general branch, where the case-sensitive table lookup finds
								// nothing.
								if(   name == "PrinterName"
									|| name == "SnmpSystemName"
                                    || name == "MacAddressHex")
								{
									//Let's pass (Discovery information is missing)
								}
								else if(   ( name == "IpAddress"
											 || name == "Netmask" 
											 || name == "DefaultRouter")
									    && (   importIPOption == "NotImport"
											|| ipselection.ToUpper() != "MANUAL"))
							    {
                                }
                                else if(   (name == "Ipv6Address")
                                        && (   importIPOption == "NotImport"
                                            || ipv6selection.ToUpper() != "MANUAL"))
                                {
                                }
								else if(   name == "CFCard"
                                        || name == "CFCardMemory"
                                        || name == "CFCardMemoryFree"
                                        || name == "CFCardMemoryAvailable"
										|| name == "SelectedMemory"
										|| name == "RAM"
									    || name == "Flash"
									    || name == "FlashFree"
									    || name == "FlashAvailable"
										|| name == "LastTcomTime"
										|| name == "EthernetFirmwareVersion")
								{
									//Let's pass (Discovery information is missing)
								}
								else
								{
									// Every other name is looked up by exact property name,
									// decrypted when protected, checked by IsValid, loaded with
									// FromString, and has its changed flag cleared when
									// objectRestore is set and the element says Changed false.
									IParameter param = (IParameter)ht[name];
									if(param != null)
									{
										if(param.Protected && value != null)
										{
											value = Quabedor.Fingerprint.Core.Crypto.Decrypt(value, "CRYPTO_KEY_PLACEHOLDER");
										}
										if(param.IsValid(value))
										{
											param.FromString(value);
											if(objectRestore)
											{
												if (changed == false) param.ResetChangedStatus();
											}
										}
									}
								}
							}
							catch(Exception)
							{
							}
						}
						params1 = params1.NextSibling;
					}
				}
			}
			catch(Exception)
			{
				// Rethrows the original exception with its stack trace. Failures in single
				// elements were already caught inside the loop, so this mainly carries parse
				// errors out, after the finally block ends the batch.
				throw;
			}
			finally
			{
				EndBatchUpdate();
			}
		}

		/// <summary>
		/// Maps each property name to its current parameter object and is rebuilt on every call;
		/// Hashtable lookups here are case-sensitive and return null for absent keys.
		/// </summary>
		private Hashtable GetParameterHashtable()
		{
			Hashtable ht = new Hashtable();
			foreach(PropertyInfo pi in GetProperties())
			{
				ht.Add(pi.Name, pi.GetValue(this,null));
			}
			return ht;
		}

		/// <summary>
		/// Returns null when no parameter property has exactly that name.
		/// </summary>
		internal IParameter GetParameterByName(string name)
		{
			Hashtable ht = GetParameterHashtable();
			return (IParameter)ht[name];
		}

        

		#region  Parameter list
		/// <summary>
		/// GetProperties discovers every public property that returns an IParameter, and its name
		/// becomes the XML Name attribute and the ToString label. After a rename, documents saved
		/// under the old name no longer load that value, and the name lists in ImportXml must match
		/// the new name.
		/// </summary>
		public AdminPasswordParameter AdminPassword
		{
			get { return _adminPassword; }
		}
		public CFCardParameter CFCard
		{
			get{ return _cfcard; }
		}
		public CFCardMemoryParameter CFCardMemory
		{
			get{ return _cfcardmemory; }
		}
		public CFCardMemoryFreeParameter CFCardMemoryFree
		{
			get{ return _cfcardmemoryfree; }
		}
		public CFCardMemoryAvailableParameter CFCardMemoryAvailable
		{
			get { return _cfcardmemoryavailable; }
		}
		public SelectedMemoryParameter SelectedMemory
		{
			get { return _selectedmemory; }
		}
		public BaudrateParameter Baudrate
		{
			get{ return _baudrate; }
		}
		public DatabitsParameter Databits
		{
			get{ return _databits; }
		}
		public ParityParameter Parity
		{
			get{ return _parity; }
		}
		public StopbitsParameter Stopbits
		{
			get{ return _stopbits; }
		}
		public HostHandshakeParameter HostHandshake
		{
			get{ return _hosthandshake; }
		}
		public WidthParameter Width
		{
			get{ return _width; }
		}
		public LengthParameter Length
		{
			get{ return _length; }
		}
		public PrintSpeed200Parameter PrintSpeed200
		{
			get{ return _PrintSpeed200; }
		}							 
		public PrintSpeed300Parameter PrintSpeed300
		{
			get{ return _PrintSpeed300; }
		}
		public DensityParameter Density
		{
			get{ return _Density; }
		}
		public GapParameter Gap
		{
			get{ return _Gap; }
		}
		public MediaTypeParameter MediaType
		{
			get{ return _MediaType; }
		}
		public PaperTypeParameter PaperType
		{
			get { return _PaperType; }
		}

		public IpSelectionParameter IpSelection
		{
			get { return _IpSelection; }
		}							 
		public IpAddressParameter IpAddress
		{
			get { return _IpAddress; }
		}
		public NetmaskParameter Netmask
		{
			get { return _Netmask; }
		}
		public DefaultRouterParameter DefaultRouter
		{
			get { return _DefaultRouter; }
		}
		public NameServerParameter NameServer
		{
			get { return _NameServer; }
		}
		public MacAddressHexParameter MacAddressHex
		{
			get { return _MacAddressHex; }
		}
		public TrapAddressParameter TrapAddress
		{
			get { return _TrapAddress; }
		}							 
		public TrapEnableParameter TrapEnable
		{
			get { return _TrapEnable; }
		}
		public TrapNameParameter TrapName
		{
			get { return _TrapName; }
		}							 
		public TrapPortParameter TrapPort
		{
			get { return _TrapPort; }
		}
		public TrapCommunityParameter TrapCommunity
		{
			get { return _TrapCommunity; }
		}
		public AlertMailFromAddressParameter AlertMailFromAddress
		{
			get { return _AlertMailFromAddress; }
		}
		public AlertMailToAddressParameter AlertMailToAddress
		{
			get { return _AlertMailToAddress; }
		}
		public AlertDescriptionParameter AlertDescription1
		{
			get { return _alertdescription1; }
		}
		public AlertDescriptionParameter AlertDescription2
		{
			get { return _alertdescription2; }
		}
		public AlertDescriptionParameter AlertDescription3
		{
			get { return _alertdescription3; }
		}
		public AlertDescriptionParameter AlertDescription4
		{
			get { return _alertdescription4; }
		}
		public AlertDescriptionParameter AlertDescription5
		{
			get { return _alertdescription5; }
		}
		public AlertDescriptionParameter AlertDescription6
		{
			get { return _alertdescription6; }
		}
		public AlertDescriptionParameter AlertDescription7
		{
			get { return _alertdescription7; }
		}
		public AlertDescriptionParameter AlertDescription8
		{
			get { return _alertdescription8; }
		}
		public AlertDescriptionParameter AlertDescription9
		{
			get { return _alertdescription9; }
		}
		public AlertDescriptionParameter AlertDescription10
		{
			get { return _alertdescription10; }
		}
		public AlertDescriptionParameter AlertDescription11
		{
			get { return _alertdescription11; }
		}
		public AlertDescriptionParameter AlertDescription12
		{
			get { return _alertdescription12; }
		}
		public AlertDescriptionParameter AlertDescription13
		{
			get { return _alertdescription13; }
		}
		public AlertDescriptionParameter AlertDescription14
		{
			get { return _alertdescription14; }
		}
		public AlertDescriptionParameter AlertDescription15
		{
			get { return _alertdescription15; }
		}
		public AlertDescriptionParameter AlertDescription16
		{
			get { return _alertdescription16; }
		}
		public AlertDescriptionParameter AlertDescription17
		{
			get { return _alertdescription17; }
		}
		public AlertDescriptionParameter AlertDescription18
		{
			get { return _alertdescription18; }
		}
		public AlertDescriptionParameter AlertDescription19
		{
			get { return _alertdescription19; }
		}
		public AlertDescriptionParameter AlertDescription20
		{
			get { return _alertdescription20; }
		}
		public AlertMailModeParameter AlertMailMode1
		{
			get { return _alertmailmode1; }
		}
		public AlertMailModeParameter AlertMailMode2
		{
			get { return _alertmailmode2; }
		}
		public AlertMailModeParameter AlertMailMode3
		{
			get { return _alertmailmode3; }
		}
		public AlertMailModeParameter AlertMailMode4
		{
			get { return _alertmailmode4; }
		}
		public AlertMailModeParameter AlertMailMode5
		{
			get { return _alertmailmode5; }
		}
		public AlertMailModeParameter AlertMailMode6
		{
			get { return _alertmailmode6; }
		}
		public AlertMailModeParameter AlertMailMode7
		{
			get { return _alertmailmode7; }
		}
		public AlertMailModeParameter AlertMailMode8
		{
			get { return _alertmailmode8; }
		}
		public AlertMailModeParameter AlertMailMode9
		{
			get { return _alertmailmode9; }
		}
		public AlertMailModeParameter AlertMailMode10
		{
			get { return _alertmailmode10; }
		}
		public AlertMailModeParameter AlertMailMode11
		{
			get { return _alertmailmode11; }
		}
		public AlertMailModeParameter AlertMailMode12
		{
			get { return _alertmailmode12; }
		}
		public AlertMailModeParameter AlertMailMode13
		{
			get { return _alertmailmode13; }
		}
		public AlertMailModeParameter AlertMailMode14
		{
			get { return _alertmailmode14; }
		}
		public AlertMailModeParameter AlertMailMode15
		{
			get { return _alertmailmode15; }
		}
		public AlertMailModeParameter AlertMailMode16
		{
			get { return _alertmailmode16; }
		}
		public AlertMailModeParameter AlertMailMode17
		{
			get { return _alertmailmode17; }
		}
		public AlertMailModeParameter AlertMailMode18
		{
			get { return _alertmailmode18; }
		}
		public AlertMailModeParameter AlertMailMode19
		{
			get { return _alertmailmode19; }
		}
		public AlertMailModeParameter AlertMailMode20
		{
			get { return _alertmailmode20; }
		}
		public AlertSnmpModeParameter AlertSnmpMode1
		{
			get { return _alertsnmpmode1; }
		}
		public AlertSnmpModeParameter AlertSnmpMode2
		{
			get { return _alertsnmpmode2; }
		}
		public AlertSnmpModeParameter AlertSnmpMode3
		{
			get { return _alertsnmpmode3; }
		}
		public AlertSnmpModeParameter AlertSnmpMode4
		{
			get { return _alertsnmpmode4; }
		}
		public AlertSnmpModeParameter AlertSnmpMode5
		{
			get { return _alertsnmpmode5; }
		}
		public AlertSnmpModeParameter AlertSnmpMode6
		{
			get { return _alertsnmpmode6; }
		}
		public AlertSnmpModeParameter AlertSnmpMode7
		{
			get { return _alertsnmpmode7; }
		}
		public AlertSnmpModeParameter AlertSnmpMode8
		{
			get { return _alertsnmpmode8; }
		}
		public AlertSnmpModeParameter AlertSnmpMode9
		{
			get { return _alertsnmpmode9; }
		}
		public AlertSnmpModeParameter AlertSnmpMode10
		{
			get { return _alertsnmpmode10; }
		}
		public AlertSnmpModeParameter AlertSnmpMode11
		{
			get { return _alertsnmpmode11; }
		}
		public AlertSnmpModeParameter AlertSnmpMode12
		{
			get { return _alertsnmpmode12; }
		}
		public AlertSnmpModeParameter AlertSnmpMode13
		{
			get { return _alertsnmpmode13; }
		}
		public AlertSnmpModeParameter AlertSnmpMode14
		{
			get { return _alertsnmpmode14; }
		}
		public AlertSnmpModeParameter AlertSnmpMode15
		{
			get { return _alertsnmpmode15; }
		}
		public AlertSnmpModeParameter AlertSnmpMode16
		{
			get { return _alertsnmpmode16; }
		}
		public AlertSnmpModeParameter AlertSnmpMode17
		{
			get { return _alertsnmpmode17; }
		}
		public AlertSnmpModeParameter AlertSnmpMode18
		{
			get { return _alertsnmpmode18; }
		}
		public AlertSnmpModeParameter AlertSnmpMode19
		{
			get { return _alertsnmpmode19; }
		}
		public AlertSnmpModeParameter AlertSnmpMode20
		{
			get { return _alertsnmpmode20; }
		}
		/// <summary>
		/// GetXML writes this and LoadXml reads it back, but ImportXml skips it, as it skips
		/// SnmpSystemName and MacAddressHex.
		/// </summary>
		public PrinterNameParameter PrinterName
		{
			get { return _PrinterName; }
		}
		public SmtpAddressParameter SmtpAddress
		{
			get { return _SmtpAddress; }
		}
		public SmtpPortParameter SmtpPort
		{
			get { return _SmtpPort; }
		}
		public SmtpSubjectParameter SmtpSubject
		{
			get { return _SmtpSubject; }
		}
		public SnmpAutFailureTrapParameter SnmpAutFailureTrap
		{
			get { return _SnmpAutFailureTrap; }
		}
		public SnmpSystemNameParameter SnmpSystemName
		{
			get { return _SnmpSystemName; }
		}							 
		public SnmpReadCommunityParameter SnmpReadCommunity
		{
			get { return _SnmpReadCommunity; }
		}
		public SnmpPortParameter SnmpPort
		{
			get { return _SnmpPort; }
		}
		public SystemContactParameter SystemContact
		{
			get { return _SystemContact; }
		}
		public SystemLocationParameter SystemLocation
		{
			get { return _SystemLocation; }
		}
		public TcpPortParameter TcpPort
		{
			get { return _TcpPort; }
		}
		/// <summary>
		/// Like the RAM, Flash, CFCard, SelectedMemory and EthernetFirmwareVersion values, this is
		/// never taken from a document read by ImportXml.
		/// </summary>
		public LastTcomTimeParameter LastTcomTime
		{
			get { return _lastTcomTime; }
		}
		public RAMParameter RAM
		{
			get { return _ram; }
		}
		public FlashParameter Flash
		{
			get { return _flash; }
		}
		public FlashFreeParameter FlashFree
		{
			get { return _flashFree; }
		}
		public FlashAvailableParameter FlashAvailable
		{
			get { return _flashAvailable; }
		}
		public EthernetFirmwareVersionParameter EthernetFirmwareVersion
		{
			get { return _ethernetFirmwareVersion; }
		}
		#endregion

	}

}
