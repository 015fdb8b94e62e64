using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;

namespace Quabedor.HCD.Core.Configuration.Parameter
{
	/// <summary>
	/// Summary description for PrinterSettings.
	/// </summary>
	public class PrinterSettings
	{
		/// <summary>
		/// Maps each comma-joined path key to its parameter object. When an instance serves as the
		/// device side, ReadParametersFromPC stores plain printer text strings in it instead, so an
		/// entry is not always an IParameter, and the methods that cast entries fail or skip on
		/// those.
		/// </summary>
		private Hashtable ht = new Hashtable(); 
		/// <summary>
		/// Keys in the order their Field elements appear in the schema. ReadConfigSchema replaces
		/// this list and CopyData refills it. It never holds the wireless security entries that
		/// ReadConfigSchema adds after its main loop.
		/// </summary>
		private System.Collections.ArrayList schemaOrder = new ArrayList();
		/// <summary>
		/// Set by param_Change and cleared only by ResetChangedStatus; read through the Changed
		/// property.
		/// </summary>
		private bool _changed = false;
		/// <summary>
		/// True between BeginBatchUpdate and EndBatchUpdate; while set, param_Change records a
		/// change instead of raising Change right away.
		/// </summary>
		private bool _batchUpdate = false;
		/// <summary>
		/// Records that a parameter changed during the current batch, so EndBatchUpdate knows
		/// whether to raise its one summary event.
		/// </summary>
		private bool _changedByBatchUpdate = false;
		private int _index;
		public object this[string i]
		{
			get
			{
				// Returns null both for a missing key and for a key stored with a null value, so
				// callers cannot tell these apart here; ExistsKey can.
				if (ht.ContainsKey(i)==true)
				{
					return ht[i];
				}
				else 
				{
					return null;
				}
			}
			set 
			{
				// Adds the key when it is absent and replaces the entry otherwise, and it raises
				// no change event either way.
				ht[i]=value;
			}
		}
		/// <summary>
		/// The setting stored under the Description of a ParamType member (see keyValueOf), or
		/// null when the device does not have it.
		/// </summary>
		public IParameter this[ParamType type]
		{
			get
			{
				return (IParameter)this[keyValueOf(type)];
			}
		}

		public PrinterSettings(PrinterSettings previousSettings)
		{
			// Copies the batch and change flags and every key. The new table refers to the same
			// parameter objects as the source, so a value set through one instance shows in the
			// other. schemaOrder starts empty here; CopyData is the method that copies it.
			_changed = previousSettings._changed;
			_batchUpdate = previousSettings._batchUpdate;
			_changedByBatchUpdate = previousSettings._changedByBatchUpdate;
			_index = previousSettings._index;

			foreach (object o in previousSettings.ht.Keys)
			{
				this.ht.Add(o, previousSettings[o.ToString()]);

			}
		}
		public PrinterSettings()
		{
		}
		public Hashtable GetHashTable() 
		{
			// Returns the live table, not a copy, so changes made through it act on this instance.
			// ReadConfigSchema swaps in a new table, so a reference taken before it runs keeps
			// pointing at the old one.
			return ht;
		}
		public ArrayList GetSchemaOrder()
		{
			// Returns the live list. CopyData clears and refills it in place, so an earlier
			// reference sees CopyData's result, but ReadConfigSchema assigns a new list that such
			// a reference does not see.
			return schemaOrder;

		}

		/************************************************************************
		 MethodName		: keyValueOf 
		 Inputs			: Enum type
		 Output			: string
		 Description	: This method gets the Description string of the  
						  passed enum value
		 ***********************************************************************/
		public String keyValueOf(Enum value)
		{
			try
			{
				// Looks up the enum member by its name and uses the text of its first
				// DescriptionAttribute as the key. Every failure ends in the same generic
				// exception that names the value. This includes a value that names no single
				// member, where GetField gives null, and a member that has no Description.
				FieldInfo finfo = value.GetType().GetField(value.ToString());
				DescriptionAttribute[]  desValues = (DescriptionAttribute[])finfo.GetCustomAttributes(
						typeof(DescriptionAttribute), false);
				if(desValues.Length > 0)
					return desValues[0].Description;
			}
			catch
			{
				throw new Exception(value.ToString()+" has no key value.");
			}
					
			throw new Exception(value.ToString()+" has no key value.");	
		}

		/**********************************************************
		 * Method Name	: Count
		 * Inputs		: None
		 * Output		: None
		 * Description	: To get the no of entries in the hash table
		 * ********************************************************/

		public int Count()
		{
			// Counts every key, including keys stored with a null value.
			return ht.Count;
		}

		public bool ExistsKey(string key)
		{
			bool flag = false;
			// True for a key present with a null value too, unlike a null check on the string
			// indexer.
			if(ht.ContainsKey(key))
				flag = true;
			return flag;
		}

		public PrinterSettings SetDeviceValueFromPC(PrinterSettings deviceValue, PrinterSettings initialValue)
		{
			// Walks this instance's keys. For each key where deviceValue holds a non-null entry,
			// it writes that entry's ToString() text into initialValue's parameter under the same
			// key. initialValue is changed in place and also returned. Because one try wraps the
			// whole loop, the first exception ends the remaining keys silently, and the values
			// already set stay.
			string key = "";
			string value = "";
			try
			{
				foreach (object o in ht.Keys)
				{
					key = o.ToString();
					object obj = deviceValue[key];

					if (obj != null)
						value = obj.ToString();
					if (key != null && obj != null)
					{
						// These four checks are separate ifs. A key whose initialValue entry is
						// null, or of none of these kinds, is left alone.
						if (initialValue[key] is EnumeratedParameterBase)
							((EnumeratedParameterBase)initialValue[key]).Value = value;
						if (initialValue[key] is StringParameterBase)
							((StringParameterBase)initialValue[key]).Value = value;
						if (initialValue[key] is IntegerParameterBase)
							((IntegerParameterBase)initialValue[key]).Value = value;
						if (initialValue[key] is FloatParameterBase)
							((FloatParameterBase)initialValue[key]).Value = value;
					}
				}
			}
			catch (System.Exception e){}
			return initialValue;
		}

		/// <summary>
		/// Reads the configuration schema.
		/// </summary>
		/// <param name="response">The response.</param>
		public void ReadConfigSchema(string response)
		{
			XmlDocument xmldoc = new XmlDocument();
			// A load failure is rethrown before either collection is replaced, so the previous
			// table and order survive a malformed schema.
			try
			{
				xmldoc.Load(new StringReader(response));
			}
			catch(System.Exception e)
			{
				throw e;
			}
			// Both collections are replaced only after the parse succeeds. Any later failure
			// leaves a partly built schema, and the outer catch passes the exception on.
			this.ht = new Hashtable();
			schemaOrder = new ArrayList();
			try
			{
				string del1 = xmldoc.FirstChild.Value;
				XmlNode xn = xmldoc.ChildNodes[1];
				// GetElementsByTagName finds Field elements at any depth in document order, and
				// that order becomes schemaOrder. A Field whose Type matches none of the branches
				// below adds no entry.
				XmlNodeList xnList = xmldoc.GetElementsByTagName("Field");
				foreach (XmlNode node in xnList)
				{
					// Type, Name and DisplayName are required. A missing one throws, the outer
					// catch rethrows it, and the read ends with a partly built table. Unit is
					// optional and stays empty when absent.
					string type = node.Attributes["Type"].Value;
					string name = node.Attributes["Name"].Value;
					string dname = node.Attributes["DisplayName"].Value;
                    string uname = "";
                    if (node.Attributes["Unit"] != null)
                    {
                        uname = node.Attributes["Unit"].Value;
                    }
					// Each enclosing Group puts its Name and DisplayName in front, separated by
					// commas, until an ancestor that is not a Group is reached. For example, a
					// Field named 'IP Assignment Method' nested in Groups 'IPv4', 'Ethernet',
					// 'Communications' and 'Printer Settings' gets the key 'Printer
					// Settings,Communications,Ethernet,IPv4,IP Assignment Method'.
					XmlNode nodeLevel = node.ParentNode;
					while (nodeLevel.Name.Equals("Group"))
					{
						name = nodeLevel.Attributes["Name"].Value + "," + name;
						dname = nodeLevel.Attributes["DisplayName"].Value + "," + dname;
						nodeLevel = nodeLevel.ParentNode;
					}
                    // Only the display path is blanked for the code page field; its key stays
                    // unchanged.
                    if (name == keyValueOf(ParamType.CodePage))
                    {
                        dname = "";
                    }
                    // A String field counts as enumerated when any direct child element is named
                    // Enumeration. intOldCount counts those children and sizes the three arrays
                    // below.
                    bool blOldType = false;
                    int intOldCount = 0;
                   
                    if (type == "String" && node.ChildNodes.Count > 0)
                    {

                        foreach (XmlNode xmlNodex in node)
                        {

                            if (xmlNodex.Name == "Enumeration")
                            {
                                blOldType = true;
                                intOldCount++;
                            }
                        }
                    }

                    // For enumerated strings, the Enumeration children are ordered by their
                    // numeric Position. Their DisplayValue and Value texts are stored in that
                    // order, alongside the sorted positions.
                    if (type == "String" && blOldType== true)
                    {


                        string dfValue = node.Attributes["Default"].Value;
                        string content = dfValue;
                        // The display name and field name come from the Field's own attributes,
                        // while dname keeps the display path with the Group names in front.
                        string nameOldtype = node.Attributes["DisplayName"].Value;
                        string fieldName = node.Attributes["Name"].Value;

                        string[] positions = new string[intOldCount];
                        positions.Initialize();
                        string[] values = new string[intOldCount];
                        values.Initialize();
                        string[] enumValues = new string[intOldCount];
                        enumValues.Initialize();
                        // Any error in this branch is swallowed and the field is skipped. This
                        // covers a missing Default, Position, Value or DisplayValue, a Position
                        // that is not a plain integer, and a repeated key, where ht.Add throws. If
                        // the error comes after ht.Add, the key stays in the table with a null
                        // value and is not added to the schema order.
                        try
                        {
                            int P = 0;
                            foreach (XmlNode xmlnode in node)
                            {
                                if (xmlnode.Name == "Enumeration")
                                {
                                    positions[P] = xmlnode.Attributes["Position"].Value;
                                    P = P + 1;
                                }
                               
                            }
                            // Positions are sorted as numbers, not as text, so '10' comes after
                            // '9'. For example, the positions '2', '0' and '10' become 0, 2, 10
                            // and then the strings '0', '2', '10'.
                            int[] j = new int[positions.Length];

                            for (int i = 0; i < positions.Length; i++)
                            {
                                if (positions[i] != null)
                                {
                                    j[i] = (int)Int32.Parse(positions[i].ToString());
                                }
                            }
                            Array.Sort(j);

                            // The sorted numbers overwrite the strings in canonical form. A
                            // Position written as '01' therefore no longer matches any entry,
                            // IndexOf below returns -1, and the indexing throws.
                            for (int i = 0; i < positions.Length; i++)
                            {
                                positions[i] = j[i].ToString();
                            }



                            // Each Enumeration's texts go to the slot that holds its Position in
                            // the sorted list. With the positions '2', '0' and '10', the
                            // Enumeration at Position '10' fills index 2 of both enumValues and
                            // values.
                            foreach (XmlNode xmlnode in node.ChildNodes)
                            {
                                if (xmlnode.Name == "Enumeration")
                                {
                                    string pointer = xmlnode.Attributes["Position"].Value;
                                    enumValues[Array.IndexOf<string>(positions, pointer)] = xmlnode.Attributes["DisplayValue"].Value;
                                }
                            }

                            foreach (XmlNode xmlnode in node.ChildNodes)
                            {
                                if (xmlnode.Name == "Enumeration")
                                {
                                    string pointer = xmlnode.Attributes["Position"].Value;
                                    values[Array.IndexOf<string>(positions, pointer)] = xmlnode.Attributes["Value"].Value;
                                }
                            }
                            // Printer info added
                            ht.Add(name, null);
                            // The argument order matches CopyData, which passes EnumeratedValues,
                            // EnumeratedFieldValues and Positions in the slots that take
                            // enumValues, values and positions here. The first two slots take the
                            // default and the starting content.
                            EnumeratedParameterBase param = new EnumeratedParameterBase
                            (
                            dfValue,
                            content,
                            enumValues,
                            nameOldtype,
                            fieldName,
                            values,
                            positions,
                            dname
                            );
                            param.Unit = uname;
                            ht[name] = param;
                            schemaOrder.Add(name);
                        }
                        catch
                        {

                        }
                    }
                    else
                    if (type == "String" && node.ChildNodes.Count == 0)
					{
						// A String field with no child nodes is a plain string whose content
						// starts as its Default.
						string dfValue=string.Empty;
						string content=string.Empty;
						
						string nameString = node.Attributes["DisplayName"].Value;
						string fieldName = node.Attributes["Name"].Value;
                            dfValue = node.Attributes["Default"].Value;
                            content = dfValue;
						// ht.Add throws ArgumentException on a repeated key. Outside the
						// enumerated branch this reaches the outer catch and stops the whole read.
						ht.Add(name,null);
						ht[name] = new StringParameterBase(content,dfValue,nameString,fieldName,dname);
						schemaOrder.Add(name);
					}
					else if (type == "String" && node.ChildNodes.Count > 0 && blOldType==false)
					{
						// A String field that has children but no Enumeration reads the optional
						// MinLen and MaxLen from its first child. Each limit stays -1 when its
						// attribute is absent.
						string dfValue=string.Empty;
						string content=string.Empty;
						string nameString = node.Attributes["DisplayName"].Value;
						string fieldName = node.Attributes["Name"].Value;
						dfValue = node.Attributes["Default"].Value;
						content = dfValue ;
						int minLen=-1, maxLen=-1;
						if (node.ChildNodes[0].Attributes["MinLen"] != null)
						{
							minLen = Convert.ToInt32(node.ChildNodes[0].Attributes["MinLen"].Value);
						}
						if (node.ChildNodes[0].Attributes["MaxLen"] != null)
						{
							maxLen = Convert.ToInt32(node.ChildNodes[0].Attributes["MaxLen"].Value);
						}
						ht.Add(name,null);
						StringParameterBase param = new StringParameterBase(content,dfValue,nameString,fieldName,dname);
						param.MinLength=minLen;
						param.MaxLength=maxLen;
						ht[name] = param;
                        schemaOrder.Add(name);
					}
					else if (type == "Integer" )
					{
						string nameInt = node.Attributes["DisplayName"].Value;
						string fieldName = node.Attributes["Name"].Value;
						// Default must parse as an integer, with the current culture; otherwise
						// the exception stops the read.
						int dfValue = Convert.ToInt32(node.Attributes["Default"].Value);
						int content = dfValue;
						int dmin;
						double dmax;
                        // Min comes from the first child and falls back to 1; Max falls back to
                        // 65535. A fallback also covers a missing child and an unparseable number.
                        // For example, a first child with Min='10' and no Max gives the range 10
                        // to 65535.
                        try
                        {
                            dmin = Convert.ToInt32(node.ChildNodes[0].Attributes["Min"].Value);
                        }
                        catch
                        {
                            dmin = 1;
                        }
                        try
                        {
                            dmax = Convert.ToDouble(node.ChildNodes[0].Attributes["Max"].Value);
                        }
                        catch
                        {
                            dmax = 65535;
                        }
						ht.Add(name,null);
						IntegerParameterBase param = new IntegerParameterBase(content,dfValue,nameInt,dmin,dmax,fieldName,dname);
                        param.Unit = uname;
						ht[name] = param;
						schemaOrder.Add(name);
					}
					else if (type == "IPAddress" || type == "IPSubnet" || type == "IPRouter" || type == "Password" || type == "Date" || type=="Time")
					{
						// These types are stored as strings and tagged with a StringType parsed
						// from the type name. Each type listed here needs a StringType member of
						// exactly that name; otherwise Enum.Parse throws and the read stops.
						string dfValue=string.Empty;
						string cont=string.Empty;
						string nameIP = node.Attributes["DisplayName"].Value;
						string fieldName = node.Attributes["Name"].Value;
						dfValue = node.Attributes["Default"].Value;
						cont = dfValue;
						ht.Add(name,null);
						StringParameterBase param = new StringParameterBase(cont,dfValue,nameIP,fieldName,dname);		
						param.Type=(StringParameterBase.StringType)Enum.Parse(typeof(StringParameterBase.StringType),type);
						// Only Password reads length limits, as in the plain String case. It needs
						// a first child node, because without one the attribute lookup throws and
						// the read stops.
						if (type == "Password")
						{
							int minLen1=-1, maxLen1=-1;
							if (node.ChildNodes[0].Attributes["MinLen"] != null)
							{
								minLen1 = Convert.ToInt32(node.ChildNodes[0].Attributes["MinLen"].Value);
							}
							if (node.ChildNodes[0].Attributes["MaxLen"] != null)
							{
								maxLen1 = Convert.ToInt32(node.ChildNodes[0].Attributes["MaxLen"].Value);
							}
							param.MinLength=minLen1;
							param.MaxLength=maxLen1;
						}  
						ht[name] = param;
						schemaOrder.Add(name);
					}
					else if (type == "Float" )
					{
						string nameFloat = node.Attributes["DisplayName"].Value;
						string fieldName = node.Attributes["Name"].Value;
						// Default, Min and Max are parsed with the invariant culture, so a dot is
						// the decimal separator whatever the PC's locale. Min and Max are required
						// on the first child.
						decimal dfValue = decimal.Parse(node.Attributes["Default"].Value,CultureInfo.InvariantCulture);
						decimal content = dfValue;
						decimal dmin = decimal.Parse(node.ChildNodes[0].Attributes["Min"].Value,CultureInfo.InvariantCulture);
						decimal dmax = decimal.Parse(node.ChildNodes[0].Attributes["Max"].Value,CultureInfo.InvariantCulture);
						ht.Add(name,null);
						FloatParameterBase param = new FloatParameterBase(content,dfValue,nameFloat,dmin,dmax,fieldName,dname);	
                        param.Unit = uname;
                        ht[name] = param;
						schemaOrder.Add(name);
					}
				}
			
				// When the schema has both the wireless IPv4 assignment method and the wireless
				// IPv4 address, any missing security entry is added under a literal key, with
				// blank names and values. A key present with a null value counts as missing. These
				// entries go into ht only and never into schemaOrder.
				if (ht[keyValueOf(ParamType.IPAssignmentMethodWirelessIPv4) ] != null && ht[keyValueOf(ParamType.IPAddressWirelessIPv4) ] != null)
				{
					if(ht[keyValueOf(ParamType.CACertificatePath) ]==null)
					{
						ht["Printer Settings,Communications,Wireless 802.11,Security,CA Certificate Path" ]  = new StringParameterBase("","","","CA Certificate Path","");
					}
					if(ht[keyValueOf(ParamType.CACertificatePassword) ]==null)
					{
						ht["Printer Settings,Communications,Wireless 802.11,Security,CA Certificate Password" ]  = new StringParameterBase("","","","CA Certificate Password","");
					}
                    if (ht[keyValueOf(ParamType.CACertificateAction) ] == null)
					{
						// The action entries start at '0'. CA Certificate Action offers '0', '1'
						// and '2', and the other three actions offer '0' and '1'. The same array
						// serves as both field values and positions, so position n maps to field
						// value n.
						string dfvalue="0";
						string[] values={"0","1","2"};
						string[] enumfield ={"0","1","2"};
						string[] positions=values;
						
						ht["Printer Settings,Communications,Wireless 802.11,Security,CA Certificate Action"]=new EnumeratedParameterBase(
							"0",
							dfvalue,
							values,
							"",
							"CA Certificate Action",
							enumfield,
							positions,
							"");
					}
					if(ht[keyValueOf(ParamType.ClientCertificatePath) ]==null)
					{
						ht["Printer Settings,Communications,Wireless 802.11,Security,Client Certificate Path" ]  = new StringParameterBase("","","","Client Certificate Path","");
					}
					if(ht[keyValueOf(ParamType.ClientCertificatePassword) ]==null)
					{
						ht["Printer Settings,Communications,Wireless 802.11,Security,Client Certificate Password" ]  = new StringParameterBase("","","","Client Certificate Password","");
					}
					if(ht[keyValueOf(ParamType.ClientCertificateAction) ]==null)
					{
						string dfvalue="0";
						string[] values={"0","1"};
						string[] fieldname ={"0","1"};
						string[] positions=values;
						
						ht["Printer Settings,Communications,Wireless 802.11,Security,Client Certificate Action"]=new EnumeratedParameterBase(
							"0",
							dfvalue,
							values,
							"",
							"Client Certificate Action",
							fieldname,
							positions,
							"");
						
					}
					if(ht[keyValueOf(ParamType.ClientKeyPath) ]==null)
					{
						ht["Printer Settings,Communications,Wireless 802.11,Security,Client Key Path" ]  = new StringParameterBase("","","","Client Key Path","");
					}
					if(ht[keyValueOf(ParamType.ClientKeyPassword) ]==null)
					{
						ht["Printer Settings,Communications,Wireless 802.11,Security,Client Key Password" ]  = new StringParameterBase("","","","Client Key Password","");
					}
					if(ht[keyValueOf(ParamType.ClientKeyAction) ]==null)
					{
						string dfvalue="0";
						string[] values={"0","1"};
						string[] fieldname ={"0","1"};
						string[] positions=values;
						
						ht["Printer Settings,Communications,Wireless 802.11,Security,Client Key Action"]=new EnumeratedParameterBase(
							"0",
							dfvalue,
							values,
							"",
							"Client Key Action",
							fieldname,
							positions,
							"");
						
					}
					if(ht[keyValueOf(ParamType.PACPath) ]==null)
					{
						ht["Printer Settings,Communications,Wireless 802.11,Security,PAC Path" ]  = new StringParameterBase("","","","PAC Path","");
					}
					if(ht[keyValueOf(ParamType.PACPassword) ]==null)
					{
						ht["Printer Settings,Communications,Wireless 802.11,Security,PAC Password" ]  = new StringParameterBase("","","","PAC Password","");
					}
					if(ht[keyValueOf(ParamType.PACAction) ]==null)
					{
						string dfvalue="0";
						string[] values={"0","1"};
						string[] fieldname ={"0","1"};
						string[] positions=values;
						
						ht["Printer Settings,Communications,Wireless 802.11,Security,PAC Action"]=new EnumeratedParameterBase(
							"0",
							dfvalue,
							values,
							"",
							"PAC Action",
							fieldname,
							positions,
							"");
						
					}
				
				}
			}
			catch (System.Exception e)
			{
				throw;
			}
		}

		/// <summary>
		/// To read Appliance Settings from a configuration file
		/// </summary>
		/// <param name="xml">The settings XML</param>
		/// <param name="isImport">Flag is true if the schema is read from import dialog</param>
		/// <param name="deviceValue">Reference of printer hash</param>
		public void ReadParametersFromPC(string xml, bool isImport, ref PrinterSettings deviceValue, bool isImportIP)
		{
			XmlDocument xmldoc = new XmlDocument();
			XmlNode xn;
			string printerContent="";
			string userContent="";
			// Each flag says whether the file's IP values may replace the current ones for that
			// interface. All four stay true unless isImport is set.
			bool allowEthernet=true;
			bool allowEthernetIPv6=true;
			bool allowWireless=true;
			bool allowWirelessIPv6=true;
			try
			{
				// On import, an interface's IP values are let through only when isImportIP is true
				// and its current assignment method's field value is MANUAL, in any letter case.
				// Every other case clears that interface's flag. An interface whose method entry
				// is absent keeps its flag true.
				if (isImport == true)
				{
					EnumeratedParameterBase enumObjEthernet = (EnumeratedParameterBase)ht[@"Printer Settings,Communications,Ethernet,IPv4,IP Assignment Method"];
					if (enumObjEthernet != null)
					{
						// The current value is a position number. It is mapped to its index in
						// Positions, and that index gives the field value text. A value not among
						// the positions gives index -1 and throws, and the outer catch then passes
						// the error on, so the whole load is skipped.
						int value = int.Parse(enumObjEthernet.Value);
						int index = Array.IndexOf(enumObjEthernet.Positions, value.ToString());
						string indexedField = enumObjEthernet.EnumeratedFieldValues[index];
						if (indexedField.ToUpper() != "MANUAL" || !isImportIP)
							allowEthernet = false;
					}
                    
					EnumeratedParameterBase enumObjEthernetIPv6 = (EnumeratedParameterBase)ht[@"Printer Settings,Communications,Ethernet,IPv6,IP Assignment Method"];
					if (enumObjEthernetIPv6 != null)
					{
						int value = int.Parse(enumObjEthernetIPv6.Value);
						int index = Array.IndexOf(enumObjEthernetIPv6.Positions, value.ToString());
						string indexedField = enumObjEthernetIPv6.EnumeratedFieldValues[index];
						if (indexedField.ToUpper() != "MANUAL" || !isImportIP)
							allowEthernetIPv6 = false;
					}

					EnumeratedParameterBase enumObjWireless = (EnumeratedParameterBase)ht[@"Printer Settings,Communications,Wireless 802.11,Network,IPv4,IP Assignment Method"];
					if (enumObjWireless != null)
					{
						int value = int.Parse(enumObjWireless.Value);
						int index = Array.IndexOf(enumObjWireless.Positions, value.ToString());
						string indexedField = enumObjWireless.EnumeratedFieldValues[index];
						if (indexedField.ToUpper() != "MANUAL" || !isImportIP)
							allowWireless = false;
					}
					EnumeratedParameterBase enumObjWirelessIPv6 = (EnumeratedParameterBase)ht[@"Printer Settings,Communications,Wireless 802.11,Network,IPv6,IP Assignment Method"];
					if (enumObjWirelessIPv6 != null)
					{
						int value = int.Parse(enumObjWirelessIPv6.Value);
						int index = Array.IndexOf(enumObjWirelessIPv6.Positions, value.ToString());
						string indexedField = enumObjWirelessIPv6.EnumeratedFieldValues[index];
						if (indexedField.ToUpper() != "MANUAL" || !isImportIP)
							allowWirelessIPv6= false;
					}
				}
				// LoadXml drops whitespace-only nodes by default. Inside each Parameter, the two
				// Value elements are therefore ChildNodes[0] and [1], in the order
				// WritePrinterSettingsToPC writes them: the Printer value first, then the User
				// value.
				xmldoc.LoadXml(xml);
				// Only the first Parameters element is read. If there is none, nothing in either
				// instance changes.
				xn = xmldoc.SelectSingleNode("//Parameters");
				if (xn != null)
				{
					XmlNodeList nodelist = xn.ChildNodes;
					foreach (XmlNode parameterNode in nodelist)
					{
						// Every child of Parameters needs a Name attribute and two child nodes. A
						// failure here, or a gated IP name that has no entry in this table,
						// reaches the outer catch, and the remaining entries are not read.
						string name = parameterNode.Attributes["Name"].Value;
						printerContent = parameterNode.ChildNodes[0].InnerText;
						userContent = parameterNode.ChildNodes[1].InnerText;
						
						// For an interface that is not allowed, its address, subnet mask and
						// default router keys take back their current value, so the setter below
						// writes the same value again. IPv6 has only an address key here, gated by
						// its own flag.
						if (name == keyValueOf(ParamType.IPAddressEthernetIPv4) && allowEthernet == false)
						{
							 userContent = ((IParameter)ht[name]).Value;
						}
						else if (name == keyValueOf(ParamType.IPAddressWirelessIPv4) && allowWireless == false)
						{
							userContent = ((IParameter)ht[name]).Value;
						}
                        else if (name == keyValueOf(ParamType.SubnetMaskEthernet) && allowEthernet == false)
						{						 
							userContent = ((IParameter)ht[name]).Value;
						}
                        else if (name == keyValueOf(ParamType.SubnetMaskWireless) && allowWireless == false)
						{						 
							userContent = ((IParameter)ht[name]).Value;
						}
                        else if (name == keyValueOf(ParamType.DefaultRouterEthernet) && allowEthernet == false)
						{						 
							userContent = ((IParameter)ht[name]).Value;
						}
                        else if (name == keyValueOf(ParamType.DefaultRouterWireless) && allowWireless == false)
						{						 
							userContent = ((IParameter)ht[name]).Value;
						}
						else if (name == keyValueOf(ParamType.IPAddressEthernetIPv6) && allowEthernetIPv6 == false)
						{
							userContent = ((IParameter)ht[name]).Value;
						}
						else if (name == keyValueOf(ParamType.IPAddressWirelessIPv6) && allowWirelessIPv6 == false)
						{
							userContent = ((IParameter)ht[name]).Value;
						}	
						// A name that has no parameter in this table matches none of these checks,
						// and only its printer text is recorded.
						if (this[name] is EnumeratedParameterBase)
						{
							((EnumeratedParameterBase)(this[name])).Value = userContent;
						}
						if (this[name] is StringParameterBase)
						{
							((StringParameterBase)(this[name])).Value = userContent;
						}
						if (this[name] is IntegerParameterBase)
						{
							((IntegerParameterBase)(this[name])).Value = userContent;
						}
						if (this[name] is FloatParameterBase)
						{
							((FloatParameterBase)(this[name])).Value = userContent;
						}
						// deviceValue receives the raw printer text as a string, not as a
						// parameter object. CopyDeviceData can turn such strings back into typed
						// parameters that use this instance's metadata.
						deviceValue[name]=printerContent;
					}//end of for each
				}
			}
			catch (System.Exception e)
			{
				throw;
			}
		}
		/// <summary>
		/// Writes the XML for printer.
		/// </summary>
		/// <param name="deviceconfig">The deviceconfig.</param>
		/// <returns></returns>
		public string WriteXMLForPrinter(PrinterSettings deviceconfig)
		{
			XmlDocument xmldoc = new XmlDocument();
			XmlNode currentNode = xmldoc;
			XmlAttribute xmlAttr;
			string retString=string.Empty;
			// Each flag is set when the matching interface's assignment method is MANUAL; only
			// then are that interface's address, subnet and router keys written.
			bool Ethernet = false;
			bool EthernetIPv6 = false;
			bool Wireless = false;
			bool WirelessIPv6 = false;
			bool PAC = false;
			// Keys held back from the main loop and written after it, one slot each: 0 to 2 hold
			// the Ethernet IPv4 address, subnet mask and router, 3 the Ethernet IPv6 address, 4 to
			// 6 the wireless IPv4 three, 7 the wireless IPv6 address and 8 PAC.
			string[] Fields = new string[9];
			Fields.Initialize();
			string FilField = "";
			string ValueField = "";
			// Index into the comma-split key. It moves forward once per path segment as the tree
			// is walked and is reset to 0 after each key is written.
			int flag = 0;
			try
			{
				if (xmldoc != null)
				{
					XmlNode node;
					string XPathString = "";
					string accessXPath = "";
					bool xPathAttributeFlag = false;

					// The same position-to-field-value lookup as in ReadParametersFromPC. A
					// current value that is not among the positions gives index -1 and throws, and
					// the outer catch rethrows it.
					EnumeratedParameterBase enumObjEthernet = (EnumeratedParameterBase)ht[@"Printer Settings,Communications,Ethernet,IPv4,IP Assignment Method"];
					if (enumObjEthernet != null)
					{
						int value = int.Parse(enumObjEthernet.Value);
						int index = Array.IndexOf(enumObjEthernet.Positions, value.ToString());
						string indexedField = enumObjEthernet.EnumeratedFieldValues[index];
						if (indexedField.ToUpper() == "MANUAL")
						{
							Ethernet = true;
						}
					}
					EnumeratedParameterBase enumObjEthernetIPv6 = (EnumeratedParameterBase)ht[@"Printer Settings,Communications,Ethernet,IPv6,IP Assignment Method"];
					if (enumObjEthernetIPv6 != null)
					{
						int value = int.Parse(enumObjEthernetIPv6.Value);
						int index = Array.IndexOf(enumObjEthernetIPv6.Positions, value.ToString());
						string indexedField = enumObjEthernetIPv6.EnumeratedFieldValues[index];
						if (indexedField.ToUpper() == "MANUAL")
						{
							EthernetIPv6 = true;
						}
					}
					EnumeratedParameterBase enumObjWireless = (EnumeratedParameterBase)ht[@"Printer Settings,Communications,Wireless 802.11,Network,IPv4,IP Assignment Method"];
					if (enumObjWireless != null)
					{
						int value = int.Parse(enumObjWireless.Value);
						int index = Array.IndexOf(enumObjWireless.Positions, value.ToString());
						string indexedField = enumObjWireless.EnumeratedFieldValues[index];
						if (indexedField.ToUpper() == "MANUAL")
						{
							Wireless = true;
						}
					}
					EnumeratedParameterBase enumObjWirelessIPv6 = (EnumeratedParameterBase)ht[@"Printer Settings,Communications,Wireless 802.11,Network,IPv6,IP Assignment Method"];
					if (enumObjWirelessIPv6 != null)
					{
						int value = int.Parse(enumObjWirelessIPv6.Value);
						int index = Array.IndexOf(enumObjWirelessIPv6.Positions, value.ToString());
						string indexedField = enumObjWirelessIPv6.EnumeratedFieldValues[index];
						if (indexedField.ToUpper() == "MANUAL")
						{
							WirelessIPv6 = true;
						}
					}
					EnumeratedParameterBase enumObjwirelessSecurity = (EnumeratedParameterBase)ht[@"Printer Settings,Communications,Wireless 802.11,Security,Security Type"];
					if (enumObjwirelessSecurity != null)
					{
						int value = int.Parse(enumObjwirelessSecurity.Value);
						int index = Array.IndexOf(enumObjwirelessSecurity.Positions, value.ToString());
						string indexedField = enumObjwirelessSecurity.EnumeratedFieldValues[index];

						// PAC is sent only for EAP-FAST security with PAC Action "1" and a
						// non-blank PAC Path. This code throws a cast or null error when either of
						// those two entries is missing; the outer catch then passes the error on to
						// the caller.
						if (indexedField == "EAP-FAST")
						{
							EnumeratedParameterBase enumAPCAction = (EnumeratedParameterBase)ht[@"Printer Settings,Communications,Wireless 802.11,Security,PAC Action"];
							StringParameterBase strPACPath = (StringParameterBase)ht[@"Printer Settings,Communications,Wireless 802.11,Security,PAC Path"];
							if(enumAPCAction.Value == "1" && strPACPath.Value.Trim() != "")
							{
								PAC = true;
							}
						}
					}

					// Keys are visited in Hashtable order, so the order of Fields in the output
					// does not follow schemaOrder.
					foreach (object obj in ht.Keys)
					{
						try
						{
							if (((IParameter)ht[obj]) != null)
							{
								FilField = obj.ToString();
								object tempObj = ht[obj];
                                // Each gated key is either skipped or parked in its Fields slot.
                                // Either way it is not written in this loop, so it never goes
                                // through the changed-value test below.
                                if (FilField == keyValueOf(ParamType.IPAddressEthernetIPv4) && Ethernet == false)
                                {
                                    continue; //user did not type any settings
                                }
                                else if (FilField == keyValueOf(ParamType.IPAddressEthernetIPv4) && Ethernet == true)
                                {
                                    Fields[0] = FilField;
                                    continue;
                                }
                                else if (FilField == keyValueOf(ParamType.IPAddressWirelessIPv4) && Wireless == false)
                                {
                                    continue; //user did not type any settings
                                }
                                else if (FilField == keyValueOf(ParamType.IPAddressWirelessIPv4) && Wireless == true)
                                {
                                    Fields[4] = FilField;
                                    continue;
                                }
                                else if (FilField == keyValueOf(ParamType.SubnetMaskEthernet) && Ethernet == false)
                                {
                                    continue;
                                }
                                else if (FilField == keyValueOf(ParamType.SubnetMaskEthernet) && Ethernet == true)
                                {
                                    Fields[1] = FilField;
                                    continue;
                                }
                                else if (FilField == keyValueOf(ParamType.SubnetMaskWireless) && Wireless == false)
                                {
                                    continue;
                                }
                                else if (FilField == keyValueOf(ParamType.SubnetMaskWireless) && Wireless == true)
                                {
                                    Fields[5] = FilField;
                                    continue;
                                }
                                else if (FilField == keyValueOf(ParamType.DefaultRouterEthernet) && Ethernet == false)
                                {
                                    continue;
                                }
                                else if (FilField == keyValueOf(ParamType.DefaultRouterEthernet) && Ethernet == true)
                                {
                                    Fields[2] = FilField;
                                    continue;
                                }
                                else if (FilField == keyValueOf(ParamType.DefaultRouterWireless) && Wireless == false)
                                {
                                    continue;
                                }
                                else if (FilField == keyValueOf(ParamType.DefaultRouterWireless) && Wireless == true)
                                {
                                    Fields[6] = FilField;
                                    continue;
                                }
                                    // IPv6
								else if (FilField == keyValueOf(ParamType.IPAddressEthernetIPv6) && EthernetIPv6 == false)
								{
									continue; //user did not type any settings
								}
								else if (FilField == keyValueOf(ParamType.IPAddressEthernetIPv6) && EthernetIPv6 == true)
								{
									Fields[3] = FilField;
									continue;
								}
								else if (FilField == keyValueOf(ParamType.IPAddressWirelessIPv6) && WirelessIPv6 == false)
								{
									continue; //user did not type any settings
								}
								else if (FilField == keyValueOf(ParamType.IPAddressWirelessIPv6) && WirelessIPv6 == true)
								{
									Fields[7] = FilField;
									continue;
								}
								else if (FilField == keyValueOf(ParamType.PAC) && PAC == false)
								{
									continue; //user did not type any settings
								}
								else if (FilField == keyValueOf(ParamType.PAC) && PAC == true)
								{
								    Fields[8] = FilField;
								    continue;
								}
									//certificates
								else if (FilField == keyValueOf(ParamType.CACertificatePath))			 
								{				                   
									continue;
								}
							
								else if (FilField == keyValueOf(ParamType.CACertificatePassword))			 
								{				                   
									continue;
								}
							
								else if (FilField == keyValueOf(ParamType.CACertificateAction))			 
								{				                   
									continue;
								}
							
								else if (FilField == keyValueOf(ParamType.ClientCertificatePath))			 
								{				                   
									continue;
								}
							
								else if (FilField == keyValueOf(ParamType.ClientCertificatePassword))			 
								{				                   
									continue;
								}
							
								else if (FilField == keyValueOf(ParamType.ClientCertificateAction))			 
								{				                   
									continue;
								}
							
								else if (FilField == keyValueOf(ParamType.ClientKeyPath))			 
								{				                   
									continue;
								}
							
								else if (FilField == keyValueOf(ParamType.ClientKeyPassword))			 
								{				                   
									continue;
								}
							
								else if (FilField == keyValueOf(ParamType.ClientKeyAction))			 
								{				                   
									continue;
								}
								else if (FilField == keyValueOf(ParamType.PACPath))			 
								{				                   
									continue;
								}
								else if (FilField == keyValueOf(ParamType.PACPassword))			 
								{				                   
									continue;
								}
								else if (FilField == keyValueOf(ParamType.PACAction))			 
								{				                   
									continue;
								}
                              
								// Only values that differ from deviceconfig's are written, and the
								// test compares the Value strings. A key that deviceconfig lacks
								// throws here, and the per-key catch skips it.
								if (((IParameter)ht[obj]).Value != ((IParameter)deviceconfig.ht[obj]).Value)
								{  
									if (tempObj != null)
									{
										// Enumerated values are normalised through int.Parse, so
										// '01' is written as '1'. A value that is not numeric
										// throws, and that key is skipped.
										if (ht[obj] is EnumeratedParameterBase)
                                        {
                                            Int32 intValue = int.Parse(((EnumeratedParameterBase)tempObj).Value);
                                            ValueField = intValue.ToString();
                                        }
										else
                                        {
                                            ValueField = ((IParameter)tempObj).Value;
                                            // Values holding markup characters are wrapped in
                                            // a CDATA section, set through InnerXml.
                                            if (ValueField.Contains(">") == true || ValueField.Contains("<") == true 
                                                || ValueField.Contains("&") == true)
                                                ValueField = "<![CDATA[" + ValueField + "]]>";
                                        }
									}
									else
									{
										ValueField = null;
									}
									// The walk pairs each element tag from GetXPath with the key
									// part at the same index. For example, 'Printer
									// Settings,Communications,Ethernet,IPv4,IP Assignment Method'
									// gives the tags Group, Group, Group, Group, Field and the
									// names 'Printer Settings' through 'IP Assignment Method', so
									// flag runs from 0 to 4.
									string[] XMLPath = FilField.Split(',');
									XPathString = GetXPath(FilField);
									string[] FilePath = XPathString.Split('/');
									if (FilField != "" && ValueField != null)
									{
										foreach(string s in FilePath)
										{
											xPathAttributeFlag = false;
											if (s != "" && s != null)
											{
												// accessXPath grows by one step per segment, first
												// '/Group', then '/Group/Group', and so on. It
												// selects every element at that depth whatever its
												// Name, so the Name and parent checks below pick the
												// right branch.
												accessXPath = accessXPath + "/" + s.Trim();
												XmlNodeList nodeList = xmldoc.SelectNodes(accessXPath);
												// Nothing exists yet at this depth, so a new element
												// carrying this level's Name is appended under the
												// current node. A Field element also receives the
												// value.
												if (nodeList.Count == 0)
												{
													node = xmldoc.SelectSingleNode(accessXPath);
													if (node == null)
													{
														node = xmldoc.CreateElement(s);
														xmlAttr = xmldoc.CreateAttribute("Name");
														xmlAttr.Value = XMLPath[flag];
														node.Attributes.Append(xmlAttr);
														if (node.Name == "Field")
														{
															node.InnerXml = ValueField;
														}								
														currentNode.AppendChild(node);
														currentNode = node;								   								  
													}
												}
												else if (nodeList.Count > 0 )
												{
													foreach (XmlNode xnode in nodeList)
													{
													
														// Among the elements at this depth, the one under the
														// current node whose Name matches this level becomes the
														// current node, and the walk continues from it.
														if (xnode.Attributes["Name"].Value == XMLPath[flag] && xnode.ParentNode == currentNode)
														{
															node = xnode;
															if (node == null)
															{
																node = xmldoc.CreateElement(s);
																xmlAttr = xmldoc.CreateAttribute("Name");
																xmlAttr.Value = XMLPath[flag].Trim();
																node.Attributes.Append(xmlAttr);
																if (node.Name == "Field")
																{
																	node.InnerXml = ValueField;
																	currentNode.AppendChild(node);
																	currentNode = node;	
																	xPathAttributeFlag = true;
																}
															}
															else if (node != null)
															{
																if ( node.Attributes["Name"].Value != XMLPath[flag])
																{
																	currentNode = node.ParentNode;
																	node = xmldoc.CreateElement(s);
																	xmlAttr = xmldoc.CreateAttribute("Name");
																	xmlAttr.Value = XMLPath[flag];
																	node.Attributes.Append(xmlAttr);
																	if (node.Name == "Field")
																	{
																		node.InnerXml = ValueField;
																	}
																	currentNode.AppendChild(node);
																	currentNode = node;				   							  
																}
														
																else if (node.Attributes["Name"].Value == XMLPath[flag])
																{
																	if (node.Name == "Field")
																	{
																		// A matching Field must also sit under a Group named
																		// by the previous key part. Otherwise the search
																		// stops, and the block after the loop creates a new
																		// Field under the current node.
																		int i = flag;
																		if (node.ParentNode.Attributes["Name"].Value == XMLPath[i-1])
																		{
																			xPathAttributeFlag = true;
																		}
																		else
																		{
																			xPathAttributeFlag = false;
																			break;
																		}
																	}
																	currentNode = node;		
																	xPathAttributeFlag = true;
																}
															}
														
														}
													}
													// No element at this depth matched both the name and
													// the current parent, so a new branch is created
													// here. An example is a second Group under
													// 'Communications' for a different interface name.
													if (xPathAttributeFlag == false)
													{
														node = xmldoc.CreateElement(s);
														xmlAttr = xmldoc.CreateAttribute("Name");
														xmlAttr.Value = XMLPath[flag];
														node.Attributes.Append(xmlAttr);
														if (node.Name == "Field")
														{
															node.InnerXml = ValueField;
														}
														currentNode.AppendChild(node);
														currentNode = node;
													}
												}
												// flag moves in step with the segments, so it always
												// indexes the same level in XMLPath.
												flag++;
											}
										}
										// The walk state is reset so the next key starts again
										// from the document node.
										XPathString = GetXPath(FilField);
										flag = 0;
										accessXPath = "";
										FilePath = XPathString.Split('/');
										XMLPath = FilField.Split(',');
										node = null;
										currentNode = xmldoc;
										xPathAttributeFlag = false;
									}
								}
							}
						}
						catch
						{}
					}
					// The held-back keys are written without the changed-value test. A manual
					// interface's address, subnet and router therefore go out whether or not they
					// changed, and so does PAC when its conditions hold. Empty slots are skipped.
					foreach( string s in Fields)
					{
						try
						{
							// A slot holds a key only when the matching flag was set. The null
							// check still skips a key stored with a null value.
							if (s != null && s != string.Empty && ((IParameter)ht[s]) != null)
							{
								FilField = s.ToString();
								object tempObj = ht[s];
								if (tempObj != null)
								{
									if (ht[s] is EnumeratedParameterBase)
                                    {
                                        Int32 intValue = int.Parse(((EnumeratedParameterBase)tempObj).Value);
                                        ValueField = intValue.ToString();
                                    }
									else
										ValueField = ((IParameter)tempObj).Value;
								}
								else
								{
									ValueField = null;
								}
								string[] XMLPath = FilField.Split(',');
								XPathString = GetXPath(FilField);
								string[] FilePath = XPathString.Split('/');
								// Keys that start with 'Printer Settings,Alerts' are left out
								// here. Values are set through InnerText, which escapes markup,
								// instead of the CDATA wrapping used in the main loop.
								if (FilField != "" && ValueField != null && !FilField.StartsWith("Printer Settings,Alerts"))
								{
									foreach(string st in FilePath)
									{
										xPathAttributeFlag = false;
										if (st != "" && st != null)
										{
											// The same depth-by-depth walk as in the main loop,
											// with st as the tag and flag as the index of the key
											// part.
											accessXPath = accessXPath + "/" + st.Trim();
											XmlNodeList nodeList = xmldoc.SelectNodes(accessXPath);
											if (nodeList.Count == 0)
											{
												node = xmldoc.SelectSingleNode(accessXPath);
												if (node == null)
												{
													node = xmldoc.CreateElement(st);
													xmlAttr = xmldoc.CreateAttribute("Name");
													xmlAttr.Value = XMLPath[flag];
													node.Attributes.Append(xmlAttr);
													if (node.Name == "Field")
													{
														node.InnerText = ValueField;
													}
													currentNode.AppendChild(node);
													currentNode = node;
												}
											}
											else if (nodeList.Count > 0 )
											{
												foreach (XmlNode xnode in nodeList)
												{					
													if (xnode.Attributes["Name"].Value == XMLPath[flag] && xnode.ParentNode == currentNode)
													{
														node = xnode;
														if (node == null)
														{
															node = xmldoc.CreateElement(st);
															xmlAttr = xmldoc.CreateAttribute("Name");
															xmlAttr.Value = XMLPath[flag].Trim();
															node.Attributes.Append(xmlAttr);
															if (node.Name == "Field")
															{
																node.InnerText = ValueField;
																currentNode.AppendChild(node);
																currentNode = node;	
																xPathAttributeFlag = true;
															}
														}
														else if (node != null)
														{
															if ( node.Attributes["Name"].Value != XMLPath[flag])
															{
																currentNode = node.ParentNode;
																node = xmldoc.CreateElement(st);
																xmlAttr = xmldoc.CreateAttribute("Name");
																xmlAttr.Value = XMLPath[flag];
																node.Attributes.Append(xmlAttr);
																if (node.Name == "Field")
																{
																	node.InnerText = ValueField;
																}
																currentNode.AppendChild(node);
																currentNode = node;				   							  
															}
															
															else if (node.Attributes["Name"].Value == XMLPath[flag])
															{
																if (node.Name == "Field")
																{
																	int k=flag;
																	// As in the main loop, an existing Field counts only
																	// when its parent Group carries the previous key
																	// part.
																	if (node.ParentNode.Attributes["Name"].Value == XMLPath[k-1])
																	{
																		xPathAttributeFlag = true;
																	}
																	else
																	{
																		xPathAttributeFlag = false;
																		break;
																	}
																}
																currentNode = node;		
																xPathAttributeFlag = true;
															}
														}							
													}
												}
												// Nothing at this depth matched the name under the
												// current node, so a new element is appended there.
												if (xPathAttributeFlag == false)
												{
													node = xmldoc.CreateElement(st);
													xmlAttr = xmldoc.CreateAttribute("Name");
													xmlAttr.Value = XMLPath[flag];
													node.Attributes.Append(xmlAttr);
													if (node.Name == "Field")
													{
														node.InnerText = ValueField;
													}
													currentNode.AppendChild(node);
													currentNode = node;
												}
											}
											flag++;
										}
									}
									XPathString = GetXPath(FilField);
									flag = 0;
									accessXPath = "";
									FilePath = XPathString.Split('/');
									XMLPath = FilField.Split(',');
									node = null;
									currentNode = xmldoc;
									xPathAttributeFlag = false;
								}
							}
						}
						catch
						{}
					}
				}
			}
			catch (System.Exception e)
			{
				throw;
            }

            // With nothing written, the document has no child nodes and the result is an empty
            // string. Otherwise the result is the document's markup, without an XML declaration.
            if (xmldoc.HasChildNodes)
            {
                if (xmldoc.FirstChild.HasChildNodes)
                {
                    if (xmldoc.FirstChild.ChildNodes.Count == 0)
                    { return retString; }
                    retString = xmldoc.InnerXml.ToString();
                }
            }

			return retString;
		}
		/// <summary>
		/// Gets the X path.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns></returns>
		public string GetXPath(string key)
		{
			string str = string.Empty;
			try
			{
				// Adds one 'Group/' per comma, then a final 'Field'. For example, 'A,B,C' gives
				// 'Group/Group/Field', a key with no comma gives 'Field', and a null key gives an
				// empty string through the catch.
				string[] splitS = key.Split(',');
				for (int i=0;i<splitS.Length-1;i++)
				{
					str = str + "Group/";
				}
				str = str + "Field";
				return str;
			}
			catch 
			{
			}
			return str;
		}
		/// <summary>
		/// Resets the value to default.
		/// </summary>
		public void ResetValueToDefault()
		{
			try
			{
				// Only active parameters are reset. The first matching kind, checked in the order
				// enumerated, integer, string, float, decides the cast. Integer and float defaults
				// are turned into text with ToString. A parameter that fails is skipped, and the
				// others continue.
				foreach (IParameter param in GetParameters())
				{
					try 
					{
						if (param.Active) 
						{
							if (param is EnumeratedParameterBase)
								((EnumeratedParameterBase)param).Value = ((EnumeratedParameterBase)param).DefaultValue;
							else if (param is IntegerParameterBase)
								((IntegerParameterBase)param).Value = ((IntegerParameterBase)param).DefaultValue.ToString();
							else if (param is StringParameterBase)
								((StringParameterBase)param).Value = ((StringParameterBase)param).DefaultValue;
							else if (param is FloatParameterBase)
								((FloatParameterBase)param).Value = ((FloatParameterBase)param).DefaultValue.ToString();
						}
					}
					catch{}
					
				}
			}
			catch(System.Exception e) {}
		}
        public void DumpParameters(string model)
        {
            try
            {
                // Builds a type label and a limits text for each parameter. For example, a type
                // named Quabedor.HCD.Core.Configuration.Parameter.IntegerParameterBase gives
                // 'IntegerBase', and with the model 'M' the label becomes 'IntegerBase:M'. An
                // empty model adds no suffix. Any exception ends the loop silently.
                IParameter[] paramlist = GetParameters();
                for (int j = 0; j < paramlist.Length; ++j)
                {
                    string type = paramlist[j].GetType().ToString();
                    type = type.Replace("Quabedor.HCD.Core.Configuration.Parameter.", "");
                    type = type.Replace("Parameter", "");
                    if (model.Length != 0)
                        type += ":" + model;
                    string defval = string.Empty;
                    if (paramlist[j] is EnumeratedParameterBase)
                    {
                        // For enumerated parameters, the text is the EnumeratedValues joined by
                        // commas, so {"a","b"} gives 'a,b'.
                        string[] arr = ((EnumeratedParameterBase)paramlist[j]).EnumeratedValues;
                        foreach (string s in arr)
                        {
                            if (defval.Length != 0) defval += ",";
                            defval += s;
                        }
                    }
                    else if (paramlist[j] is IntegerParameterBase)
                    {
                        IntegerParameterBase ip = (IntegerParameterBase)paramlist[j];
                        defval = string.Format("Default:{0},Max:{1},Min:{2}", ip.DefaultValue, ip.MaxValue, ip.MinValue);
                    }
                    else if (paramlist[j] is StringParameterBase)
                    {
                        StringParameterBase sp = (StringParameterBase)paramlist[j];
                        defval = string.Format("Default:{0},Max:{1},Min:{2}", sp.DefaultValue, sp.Value);
                    }
                    else if (paramlist[j] is FloatParameterBase)
                    {
                        FloatParameterBase dp = (FloatParameterBase)paramlist[j];
                        defval = string.Format("Default:{0},Max:{1},Min:{2}", dp.DefaultValue, dp.MaxValue, dp.MinValue);
                    }
                    if (defval.Length != 0 && paramlist[j].Active == true)
                    {
                    }
                }
            }
            catch (System.Exception e) { }
        }
		/// <summary>
		/// Will suspend change event firing until EndBatchUpdate is called.
		/// When EndBatchUpdate is called, a new change event will fire only
		/// if one of the parameters changes between the time BeginBatchUpdate
		/// and EndBatchUpdate are called.  Make sure that when calling BeginBatchUpdate,
		/// that each call to BeginBatchUpdate is deterministically paired with a call
		/// to EndBatchUpdate to prevent unexpected behavior.  
		/// </summary>
		public void BeginBatchUpdate()
		{
			// Calls do not nest: a second call clears any change recorded so far, and the first
			// EndBatchUpdate ends batching.
			_batchUpdate = true;
			_changedByBatchUpdate = false;
		}

		/// <summary>
		/// End a batch update.  See BeginBatchUpdate for details.
		/// </summary>
		public void EndBatchUpdate()
		{
			// beforeSet keeps an EndBatchUpdate without a matching Begin from raising anything.
			// The summary event carries no parameter, unlike the event param_Change raises for
			// each change.
			bool beforeSet = _batchUpdate;
			_batchUpdate = false;
			if (beforeSet && _changedByBatchUpdate)
			{
				OnChange(this, new ChangeEventArgs());
			}
		}
		
		/// <summary>
		/// Registers to have Individual Parameters fire Change events to notify
		/// the event handlers that there has been a change in the parameter
		/// </summary>
		public event ChangeEventHandler Change;

		/// <summary>
		/// Returns an array of references to all parameters in the class.
		/// </summary>
		/// <returns>An array of IParameter references</returns>
		public IParameter[] GetParameters()
		{
			ArrayList paramList = new ArrayList();
			try
			{
				// The order is the Hashtable's, not schemaOrder's. Null entries are skipped. An
				// entry that is not an IParameter, such as a raw string in a device-side instance,
				// throws, and the list gathered so far is returned.
				foreach (object param in this.ht.Keys)
				{
					if (ht[param] != null)
					{
						paramList.Add(((IParameter)ht[param]));
					}
				}
			}
			catch(System.Exception e) {}

			return (IParameter[])paramList.ToArray(typeof(IParameter));
		}

		/// <summary>
		/// Get the changed status of any parameter attached to this class
		/// </summary>
		public bool Changed
		{
			get
			{
				return _changed;
			}
		}

		/// <summary>
		/// Reset the status of all Parameters of this PrinterSettings instance
		/// </summary>
		public void ResetChangedStatus()
		{
			// The per-parameter flags are cleared before this instance's own flag.
			foreach (IParameter param in GetParameters())
			{
				param.ResetChangedStatus();
			}
			_changed = false;
		}

		/// <summary>
		/// When one of the parameters changes, mark that the status has changed
		/// and fire the change event
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">The event args</param>
		private void param_Change(object sender, ParameterEventArgs e)
		{
			// _changed is set even during a batch, so Changed reports the change at once while the
			// event waits for EndBatchUpdate.
			_changed = true;
			if (_batchUpdate == false)
			{
				OnChange(sender, new ChangeEventArgs(e.Parameter));
			}
			else
			{
				_changedByBatchUpdate = true;
			}
		}

		/// <summary>
		/// Fire the parameter change event
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">THe event args</param>
		protected void OnChange(object sender, ChangeEventArgs e)
		{
			if (Change != null)
			{
				Change(sender, e);
			}
		}

		/// <summary>
		/// Print out information for all the *Active* parameters
		/// </summary>
		/// <returns>Formatted string of active parameters.</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// Inactive parameters are left out; ToStringAll lists them too.
			foreach (IParameter param in GetParameters())
			{
				if(param.Active == true)
				{
					// The format is given the parameter's type name and its text.
					sb.Append(string.Format("{0} = {1}\n", param.GetType().Name, (param).ToString()));
				}
			}
			return(sb.ToString());
		}

		/// <summary>
		/// Print out information for all the parameters
		/// </summary>
		/// <returns>Formatted string of all parameters.</returns>
		public string ToStringAll()
		{
			StringBuilder sb = new StringBuilder();
			foreach (IParameter param in GetParameters())
			{
				// Each line shows the type name, the parameter's text and its Active flag, in the
				// form 'IntegerParameterBase = <text> (True)'.
				sb.Append(string.Format("{0} = {1} ({2})\n", param.GetType().Name, (param).ToString(), param.Active.ToString()));
			}
			return(sb.ToString());
		}

		public bool CompareEquals(object obj)
		{
			// Passes true for excludeProtectedFields.
			return CompareEquals(obj, true);
		}

		/// <summary>
		/// Compares the contents of this object to the one passed in by reference
		/// Verifies that the values for each parameter contained in both objects is the
		/// same.  Also verifies that they contain the same Parameter Instances
		/// </summary>
		/// <param name="obj">Reference of printersettings object</param>
		/// <returns></returns>
		public bool CompareEquals(object obj, bool excludeProtectedFields)
		{
			IParameter param1 = null;
			IParameter param2 = null;
			PrinterSettings prn2 = null;
			string key = "";
			bool flag = false;
			try
			{
				// The result is true only when obj has exactly this runtime type and every key of
				// this instance has equal Value strings in both instances, or is null in both.
				// Keys that only obj holds are not visited, so the test is one-sided. A null obj
				// or any exception gives false. An empty table gives true for an object of the
				// same type.
				if (obj.GetType() == GetType())
				{
					flag = true;
					foreach (object o in ht.Keys)
					{
						try
						{
							key = o.ToString();
							param1 = (IParameter)this[key];
							prn2 = obj as PrinterSettings;
							param2 = (IParameter)prn2[key];
							if (param1 != null && param2 != null)
							{
								if (param1.Value != param2.Value)
								{
									flag = false;
									break;
								}
								else
								{
									continue;
								}
							}
							else if (param1 == null && param2 != null)
							{
								flag = false;
								break;
							}
							else if (param1 != null && param2 == null)
							{
								flag = false;
								break;
							}
							else
							{
								continue;
							}
						}
						catch{ flag = false; break; }
					}
				}
			}
			catch (System.Exception e){}
			return flag;
		}

		/// <summary>
		/// Copies the Parameter objects and internal parameters values of a PrinterSettings
		/// instance.
		/// </summary>
		/// <param name="parameters">The object that will be copied</param>
		public void CopyData(PrinterSettings parameters, bool excludeProtectedFields)
		{
			string[] Enumerations;
			string[] ParameterValue;
			string[] Parameterpositions; 

			string type;
			string nameEnum, nameString, nameInt, nameFloat;
			string dfvalueEnum;
			string dfvalueString;
			string dispFullPathName;
			string fieldName;
			int intVal, dfIntValue, minInt;
			double maxInt;
			decimal floatVal, dfFloatValue, minFloat, maxFloat;
			string objvalue = "";
            
            // Both collections are cleared in place before copying, so references from
            // GetHashTable and GetSchemaOrder see the new content.
            schemaOrder.Clear();
			ht.Clear();
			try
			{
				foreach (string str in parameters.schemaOrder)
				{
					schemaOrder.Add(str);
				}
			}
			catch (System.Exception e) {}
			try
			{
				// Each parameter is rebuilt as a new object of the same kind from the source's
				// metadata, so later value changes in one instance do not reach the other. The
				// current value comes from the source parameter's ToString() text. A key whose
				// rebuild throws, or whose entry is none of the four kinds, is left out.
				foreach (object intKeyValue in parameters.ht.Keys)
				{
					try
					{
						objvalue = intKeyValue.ToString();
						
						if (parameters[objvalue] is EnumeratedParameterBase)
						{
							// For enumerated parameters, the ToString() text takes the second
							// constructor slot, where ReadConfigSchema passes the starting
							// content.
							type=parameters[objvalue].ToString();
							dfvalueEnum=((EnumeratedParameterBase)parameters[objvalue]).DefaultValue;
							nameEnum=((EnumeratedParameterBase)parameters[objvalue]).DisplayName;
							fieldName=((EnumeratedParameterBase)parameters[objvalue]).FieldName;
							dispFullPathName=((EnumeratedParameterBase)parameters[objvalue]).DisplayFullPath;
							Enumerations = new string[((EnumeratedParameterBase)parameters[objvalue]).EnumeratedValues.Length];
							Enumerations.Initialize();
							((EnumeratedParameterBase)parameters[objvalue]).EnumeratedValues.CopyTo(Enumerations,0);
							ParameterValue = new string[((EnumeratedParameterBase)parameters[objvalue]).EnumeratedFieldValues.Length];
							ParameterValue.Initialize();
							((EnumeratedParameterBase)parameters[objvalue]).EnumeratedFieldValues.CopyTo(ParameterValue,0);
							Parameterpositions = new string[((EnumeratedParameterBase)parameters[objvalue]).Positions.Length];
							Parameterpositions.Initialize();
							((EnumeratedParameterBase)parameters[objvalue]).Positions.CopyTo(Parameterpositions,0);
							EnumeratedParameterBase param = new EnumeratedParameterBase(dfvalueEnum,
								type,Enumerations,nameEnum,fieldName,ParameterValue,Parameterpositions,dispFullPathName);
							param.Unit=((EnumeratedParameterBase)parameters[objvalue]).Unit;
							if (ht.ContainsKey(objvalue))
							{
								ht[objvalue]=param;
							}
							else
							{
								ht.Add(objvalue, null);
								ht[objvalue]=param;
							}
						}
						else if (parameters[objvalue] is IntegerParameterBase)
						{
							// Integer text is parsed with the current culture and float text with
							// the invariant culture, as in ReadConfigSchema.
							intVal=System.Convert.ToInt32(parameters[objvalue].ToString());
							dfIntValue=((IntegerParameterBase)parameters[objvalue]).DefaultValue;
							minInt=((IntegerParameterBase)parameters[objvalue]).MinValue;
							maxInt=((IntegerParameterBase)parameters[objvalue]).MaxValue;
							nameInt=((IntegerParameterBase)parameters[objvalue]).DisplayName;
							fieldName=((IntegerParameterBase)parameters[objvalue]).FieldName;
							dispFullPathName=((IntegerParameterBase)parameters[objvalue]).DisplayFullPath;
							IntegerParameterBase param = new IntegerParameterBase(intVal,
								dfIntValue,nameInt,minInt,maxInt,fieldName,dispFullPathName);
							param.Unit=((IntegerParameterBase)parameters[objvalue]).Unit;
							if (ht.ContainsKey(objvalue))
							{
								ht[objvalue]=param;
							}
							else
							{
								ht.Add(objvalue, null);
								ht[objvalue]=param;
							}
						}
						else if (parameters[objvalue] is StringParameterBase)
						{
							// Length limits and StringType are copied for strings, but Unit is
							// not.
							type=parameters[objvalue].ToString();
							dfvalueString=((StringParameterBase)parameters[objvalue]).DefaultValue;
							nameString=((StringParameterBase)parameters[objvalue]).DisplayName;
							fieldName=((StringParameterBase)parameters[objvalue]).FieldName;
							dispFullPathName=((StringParameterBase)parameters[objvalue]).DisplayFullPath;
							StringParameterBase param = new StringParameterBase(type,dfvalueString,
								nameString,fieldName,dispFullPathName);
							param.MinLength=((StringParameterBase)parameters[objvalue]).MinLength;
							param.MaxLength=((StringParameterBase)parameters[objvalue]).MaxLength;
							param.Type=((StringParameterBase)parameters[objvalue]).Type;
							if (ht.ContainsKey(objvalue))
							{
								ht[objvalue]=param;
							}
							else
							{
								ht.Add(objvalue, null);
								ht[objvalue]=param;
							}
						}
						else if (parameters[objvalue] is FloatParameterBase)
						{
							floatVal=decimal.Parse(parameters[objvalue].ToString(),CultureInfo.InvariantCulture);
							dfFloatValue=((FloatParameterBase)parameters[objvalue]).DefaultValue;
							minFloat=((FloatParameterBase)parameters[objvalue]).MinValue;
							maxFloat=((FloatParameterBase)parameters[objvalue]).MaxValue;
							nameFloat=((FloatParameterBase)parameters[objvalue]).DisplayName;
							fieldName=((FloatParameterBase)parameters[objvalue]).FieldName;
							dispFullPathName=((FloatParameterBase)parameters[objvalue]).DisplayFullPath;
							FloatParameterBase param = new FloatParameterBase(floatVal,
								dfFloatValue,nameFloat,minFloat,maxFloat,fieldName,dispFullPathName);
							param.Unit=((FloatParameterBase)parameters[objvalue]).Unit;
							if (ht.ContainsKey(objvalue))
							{
								ht[objvalue]=param;
							}
							else
							{
								ht.Add(objvalue, null);
								ht[objvalue]=param;
							}
						}
					}
					catch{}
				}
			}
			catch (System.Exception e)
			{
			}
		}
		/// <summary>
		/// Copies the device data.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		public void CopyDeviceData(PrinterSettings parameters)
		{
			string[] Enumerations;
			string[] ParameterValue;
			string[] Parameterpositions; 

			string type;
			string nameEnum, nameString, nameInt, nameFloat;
			string dfvalueEnum;
			string dfvalueString;
			string dispFullPathName;
			string fieldName;
			int intVal, dfIntValue, minInt;
			double maxInt;
			decimal floatVal, dfFloatValue, minFloat, maxFloat;
			string objvalue = "";
		
			try
			{
				// Walks the keys of parameters, which here holds raw device values such as the
				// strings ReadParametersFromPC stores. For each key, it rebuilds this instance's
				// parameter with that value and this instance's own metadata. Keys this instance
				// lacks match none of the kind checks and are skipped.
				foreach (object intKeyValue in parameters.ht.Keys)
				{					
					try
					{	
						objvalue = intKeyValue.ToString();

						if (ht[objvalue] is EnumeratedParameterBase)
						{
							if (parameters[objvalue] != null)
							{
								type=parameters[objvalue].ToString();
							}
							else
							{
								// A null device value gives a null value for enumerated and string
								// parameters, and -1 for integer and float parameters.
								type = null;
							}
							dfvalueEnum=((EnumeratedParameterBase)ht[objvalue]).DefaultValue;
							nameEnum=((EnumeratedParameterBase)ht[objvalue]).DisplayName;
							fieldName=((EnumeratedParameterBase)ht[objvalue]).FieldName;
							dispFullPathName=((EnumeratedParameterBase)this[objvalue]).DisplayFullPath;
							Enumerations = new string[((EnumeratedParameterBase)ht[objvalue]).EnumeratedValues.Length];
							Enumerations.Initialize();
							((EnumeratedParameterBase)ht[objvalue]).EnumeratedValues.CopyTo(Enumerations,0);
							ParameterValue = new string[((EnumeratedParameterBase)ht[objvalue]).EnumeratedFieldValues.Length];
							ParameterValue.Initialize();
							((EnumeratedParameterBase)ht[objvalue]).EnumeratedFieldValues.CopyTo(ParameterValue,0);
							Parameterpositions = new string[((EnumeratedParameterBase)ht[objvalue]).Positions.Length];
							Parameterpositions.Initialize();
							((EnumeratedParameterBase)ht[objvalue]).Positions.CopyTo(Parameterpositions,0);
							EnumeratedParameterBase param = new EnumeratedParameterBase(dfvalueEnum,
								type,Enumerations,nameEnum,fieldName,ParameterValue,Parameterpositions,dispFullPathName);
							param.Unit=((EnumeratedParameterBase)ht[objvalue]).Unit;
							if (ht.ContainsKey(objvalue))
							{
								ht[objvalue]=param;
							}
							else
							{
								ht.Add(objvalue, null);
								ht[objvalue]=param;
							}
						}
						if (ht[objvalue] is StringParameterBase)
						{
							if (parameters[objvalue] != null)
							{
								type=parameters[objvalue].ToString();
							}
							else
							{
								type = null;
							}
							dfvalueString=((StringParameterBase)ht[objvalue]).DefaultValue;
							nameString=((StringParameterBase)ht[objvalue]).DisplayName;
							fieldName=((StringParameterBase)ht[objvalue]).FieldName;
							dispFullPathName=((StringParameterBase)this[objvalue]).DisplayFullPath;
							StringParameterBase param = new StringParameterBase(type,dfvalueString,
								nameString,fieldName,dispFullPathName);
							param.MinLength=((StringParameterBase)ht[objvalue]).MinLength;
							param.MaxLength=((StringParameterBase)ht[objvalue]).MaxLength;
							param.Type=((StringParameterBase)ht[objvalue]).Type;
							if (ht.ContainsKey(objvalue))
							{
								ht[objvalue]=param;
							}
							else
							{
								ht.Add(objvalue, null);
								ht[objvalue]=param;
							}
						}
						// These checks are separate ifs that run after any earlier replacement, so
						// each one sees the object now stored under the key.
						if (ht[objvalue] is IntegerParameterBase)
						{
							if (parameters[objvalue] != null)
							{
								// Convert.ToInt32 parses a string with the current culture. Text
								// that is not an integer throws, and the key keeps its old
								// parameter.
								intVal=System.Convert.ToInt32(parameters[objvalue]);
							}
							else
							{
								intVal = -1;
							}
							dfIntValue=((IntegerParameterBase)ht[objvalue]).DefaultValue;
							minInt=((IntegerParameterBase)ht[objvalue]).MinValue;
							maxInt=((IntegerParameterBase)ht[objvalue]).MaxValue;
							nameInt=((IntegerParameterBase)ht[objvalue]).DisplayName;
							dispFullPathName=((IntegerParameterBase)this[objvalue]).DisplayFullPath;
							fieldName=((IntegerParameterBase)ht[objvalue]).FieldName;
							IntegerParameterBase param = new IntegerParameterBase(intVal,
								dfIntValue,nameInt,minInt,maxInt,fieldName,dispFullPathName);
							param.Unit=((IntegerParameterBase)ht[objvalue]).Unit;
							if (ht.ContainsKey(objvalue))
							{
								ht[objvalue]=param;
							}
							else
							{
								ht.Add(objvalue, null);
								ht[objvalue]=param;
							}
						}
						if (ht[objvalue] is FloatParameterBase)
						{
							if (parameters[objvalue] != null)
							{
								floatVal=decimal.Parse(parameters[objvalue].ToString(),CultureInfo.InvariantCulture);
							}
							else
							{
								floatVal = -1;
							}
							dfFloatValue=((FloatParameterBase)ht[objvalue]).DefaultValue;
							minFloat=((FloatParameterBase)ht[objvalue]).MinValue;
							maxFloat=((FloatParameterBase)ht[objvalue]).MaxValue;
							nameFloat=((FloatParameterBase)ht[objvalue]).DisplayName;
							fieldName=((FloatParameterBase)ht[objvalue]).FieldName;
							dispFullPathName=((FloatParameterBase)this[objvalue]).DisplayFullPath;
							FloatParameterBase param = new FloatParameterBase(floatVal,
								dfFloatValue,nameFloat,minFloat,maxFloat,fieldName,dispFullPathName);
							param.Unit=((FloatParameterBase)ht[objvalue]).Unit;
							if (ht.ContainsKey(objvalue))
							{
								ht[objvalue]=param;
							}
							else
							{
								ht.Add(objvalue, null);
								ht[objvalue]=param;
							}
						}
					}
					catch{}
				}

			}
			catch (System.Exception e)
			{
			}
		}
		/// <summary>
		/// Writes the printer settings to PC.
		/// </summary>
		/// <param name="deviceValues">The device values.</param>
		/// <returns></returns>
		public string WritePrinterSettingsToPC(ref PrinterSettings deviceValues)
		{
			StringWriter sw = new StringWriter();
			XmlTextWriter writer = new XmlTextWriter(sw);
			XmlDocument xmldoc = new XmlDocument();
			XmlNode currentNode = xmldoc;
			XmlNode node;
			XmlAttribute xmlAttr;
			string FilField = "";
			string ValueField = "";
			string objValue;
			try
			{
				try
				{
					writer.Formatting = Formatting.Indented;
					// The declaration is written by the writer ahead of the document, because
					// xmldoc itself has no declaration node.
					writer.WriteStartDocument();
					// Builds a Parameters element with one Parameter per key whose value is not
					// null, named by the key. Each Parameter holds a Value named Printer with the
					// device text and a Value named User with this instance's value. A missing
					// device entry gives an empty Printer value. Keys come in Hashtable order.
					node = xmldoc.CreateElement("Parameters");
					currentNode.AppendChild(node);
					currentNode = node;
					foreach (object obj in ht.Keys)
					{
						try
						{
							FilField = obj.ToString();
							object tempObj = ht[obj];
							if (tempObj != null)
							{
								ValueField = ((IParameter)tempObj).Value;
							}
							else
							{
								ValueField = null;
							}
							object tempObj1 = deviceValues[FilField];
							if (tempObj1 != null)
							{
								objValue = deviceValues[FilField].ToString();
							}
							else
							{
								objValue = null;
							}
							if (FilField != "" && ValueField != null)
							{
								node = xmldoc.CreateElement("Parameter");
								xmlAttr = xmldoc.CreateAttribute("Name");
								xmlAttr.Value = FilField;						
								node.Attributes.Append(xmlAttr);
								currentNode.AppendChild(node);
								currentNode = node;
								node = xmldoc.CreateElement("Value");
								xmlAttr = xmldoc.CreateAttribute("Name");
								xmlAttr.Value = "Printer";
								node.InnerText = objValue;
								node.Attributes.Append(xmlAttr);
								currentNode.AppendChild(node);
								node = xmldoc.CreateElement("Value");
								xmlAttr = xmldoc.CreateAttribute("Name");
								xmlAttr.Value = "User";					
								node.InnerText = ValueField;
								node.Attributes.Append(xmlAttr);
								currentNode.AppendChild(node);
								currentNode = currentNode.ParentNode;
							}
						}
						catch{}
					}
					xmldoc.Save(writer);
					writer.WriteEndDocument();
				}
				catch(System.Exception e) {}
			}
			finally
			{
				sw.Close();
			}
			// StringWriter.ToString still returns the written text after Close. A failure inside
			// the try is swallowed, and whatever text was written so far is returned.
			string returnValue = sw.ToString();
			// A StringWriter reports UTF-16, so the writer declares utf-16. The declaration is
			// rewritten to utf-8 in the returned text, and the characters themselves are
			// unchanged.
			returnValue = returnValue.Replace("=\"utf-16\"","=\"utf-8\"");
			return returnValue;
		}
		/// <summary>
		/// Loads the XML.
		/// </summary>
		/// <param name="xml">The XML.</param>
		/// <param name="deviceValue">The device value.</param>
		public void LoadXml(string xml, ref PrinterSettings deviceValue)
		{
			// A non-import load: every flag in ReadParametersFromPC stays true, so every value in
			// the file is applied, IP settings included.
			ReadParametersFromPC(xml, false, ref deviceValue, true);
		}
		/// <summary>
		/// Loads the XML.
		/// </summary>
		/// <param name="xml">The XML.</param>
		/// <param name="deviceValue">The device value.</param>
		/// <param name="isImportIP">if set to <c>true</c> [is import IP].</param>
		public void LoadXml(string xml, ref PrinterSettings deviceValue, bool isImportIP)
		{
			// An import load: IP values are taken only for interfaces whose current assignment
			// method is MANUAL, and only when isImportIP is true.
			ReadParametersFromPC(xml, true, ref deviceValue, isImportIP);
		}
		/// <summary>
		/// To Retrieve Printer Config Settings and populate PC hash
		/// </summary>
		/// <param name="response">Reference of response object</param>
		/// <param name="objectRestore">Boolean typr</param>
		public void ReadConfigFromPrinter(string response, bool objectRestore)
		{
			try
			{
				// Batching makes the value changes below raise at most one Change event. The
				// finally block ends the batch even when parsing fails.
				BeginBatchUpdate();
				string key;
				XmlDocument xmldoc = new XmlDocument();
				XmlNodeList xnList;
				string value="";
				{
					try
					{
						// A malformed response is rethrown, and the batch is still closed by the
						// finally block.
						xmldoc.LoadXml(response);
						//extraction of node and node values
						xnList =xmldoc.GetElementsByTagName("Field");
						foreach (XmlNode node in xnList)
						{
							try
							{
								// The key is built the same way as in ReadConfigSchema. Here value
								// holds that key, and key holds the Field's text, which for a
								// CDATA section is its raw content.
								XmlNode nodeLevel = node.ParentNode;
								value=node.Attributes["Name" ].Value;
								while (nodeLevel.Name.Equals("Group"))
								{
									value = nodeLevel.Attributes["Name"].Value + "," + value;
									nodeLevel = nodeLevel.ParentNode;
								}
							
								// Fields with no matching parameter are ignored, and a failure on
								// one field skips only that field.
								key=node.InnerText ;
								//Populating printer hash with node values
								if (ht[value] is EnumeratedParameterBase)
								{
									((EnumeratedParameterBase)(ht[value])).Value = key;
								}
								else if (ht[value] is StringParameterBase)
								{
									((StringParameterBase)(ht[value])).Value =key;
								}
								else if (ht[value] is IntegerParameterBase)
								{
									((IntegerParameterBase)(ht[value])).Value =key;
								}
								else if (ht[value] is FloatParameterBase)
								{
									((FloatParameterBase)(ht[value])).Value =key;
								}
							}
							catch {}
						}		
					}
					catch(System.Exception e){ throw; }
				
				}
			}
			catch(System.Exception e){ throw; }
			finally
			{
				EndBatchUpdate();
			}
		}
	}
}
