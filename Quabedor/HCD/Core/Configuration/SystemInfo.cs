using System;
using System.Reflection;
using System.ComponentModel;
using System.Collections;
using System.Text.RegularExpressions;
using System.Text;
using System.Xml;
using Quabedor.Shared.AppCfg;

namespace Quabedor.HCD.Core.Configuration
{
	public class SystemInfo
	{
		private Hashtable _paramList = new Hashtable();

		/// <summary>
		/// Every enum key starts as an empty string; keys whose description lookup fails are
		/// skipped, and so are duplicates, which Hashtable.Add rejects.
		/// </summary>
		public SystemInfo()
		{
			foreach (SystemInfoType s in Enum.GetValues(typeof(SystemInfoType)))
			{
				try
				{
					_paramList.Add(keyValueOf((Enum)s), String.Empty);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Value of the parameter
		/// </summary>
		public object this[string i]
		{
			get
			{
				if (_paramList.ContainsKey(i))
				{
					return _paramList[i];
				}
				else
				{
					// An unknown key returns this marker text rather than null.
					return "Not exists";
				}
			}
			set
			{
				// The setter adds any key, even one outside the enum, and Write never emits such
				// keys.
				_paramList[i] = value;
			}
		}

		/// <summary>
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>
		public string this[SystemInfoType i]
		{
			get 
			{
				string retStr	= String.Empty;

				try
				{
					// A missing key or a value that is not a string yields an empty string instead
					// of throwing.
					retStr						= (string)_paramList[keyValueOf((Enum)i)];
				}
				catch
				{
				}

				return retStr;
			}
		}

		/// <summary>
		/// Obtains the XML key value of an Enum value
		/// </summary>
		/// <param name="value">Enum ID</param>
		/// <returns>Key value</returns>
		private string keyValueOf(Enum value)
		{
			string strRet					= String.Empty;

			try
			{
				// An enum value with no Description attribute gives an empty key rather than an
				// error.
				FieldInfo fi				= value.GetType().GetField(value.ToString());

			    DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute),false);
			    if (attributes.Length > 0)
			    {
				    strRet					= attributes[0].Description;
			    }
			}
			catch
			{
				string strErr				= "SystemInfo ERROR: \"" + value.ToString() + "\" has no key value.";

				throw new Exception(strErr);
			}
			
			return strRet;
			
		}

		/// <summary>
		/// Called when reading a .fprj controller configuration from the printer or from a file.
		/// </summary>
		/// <param name="str">String containing the .fprj configuration</param>
		/// <returns>if parse is correct or not</returns>
		public bool Read(string str)
		{
			bool blnRet						= true;

			foreach (SystemInfoType s in Enum.GetValues(typeof(SystemInfoType)))
			{
				try
				{
					string strKey			= keyValueOf((Enum)s);

					// Greedy match within a single line: a value spanning lines does not match,
					// and repeated tags on one line join into one value.
					string strReg			= @"<" + strKey + @">(?<value>.*)</" + strKey + @">";
					Match matchRegex		= Regex.Match(str, strReg);
					
					if (matchRegex.Success)
					{
						_paramList[strKey] = matchRegex.Groups["value"].Value.Trim();
					}
					else
					{
						// A tag absent from the text clears any earlier value, so Read replaces
						// the whole set.
						_paramList[strKey] = "";

					}

				}
				catch
				{
					blnRet					= false;
					continue;
				}
			}

			return blnRet;
		}

		public string Write()
		{
			StringBuilder sb				= new StringBuilder();

			sb.Append("<SystemInfo>");
			foreach (SystemInfoType s in Enum.GetValues(typeof(SystemInfoType)))
			{
				try
				{
					string strKey			= keyValueOf((Enum)s);

					// Values are written without escaping, so a value containing markup can break
					// a later Read.
					if (_paramList[strKey] != null)
						sb.Append("<" + strKey + ">" + _paramList[strKey] + "</" + strKey + ">\n");
				}
				catch
				{
					continue;
				}
			}
			sb.Append("</SystemInfo>");

			return sb.ToString();
		}


		public bool ReadFromPC(XmlNode doc)
		{
			bool blnRet						= false;
			XmlNodeList xmlNodeList;
			string strKey					= "";
			string strValue					= "";

			xmlNodeList						= doc.SelectNodes("/SystemInfo/*");

			try
			{
				if (xmlNodeList != null)
				{
					foreach (XmlNode node in xmlNodeList)
					{
						strKey				= node.Name;
						strValue			= node.InnerText;
						
						_paramList[strKey]	= strValue;
					}

				}

				blnRet						= true;
			}
			catch
			{
				blnRet						= false;
			}
			
			return blnRet;
		}

		/// <summary>
		/// Only non-empty source values overwrite this object's values, so empty ones never erase
		/// existing data.
		/// </summary>
		public void CopyData(SystemInfo systemInfo)
		{
			string strKey					= "";
			string strValue					= "";

			try
			{
				foreach (SystemInfoType s in Enum.GetValues(typeof(SystemInfoType)))
				{
					strKey					= keyValueOf((Enum)s);

					// Dont copy over new elements since this could be form
					// an older Controller Configuration file
					// if this is the case, the new elements will begin with "null"
					strValue				= (string)systemInfo[strKey];
					if (strValue != null && strValue != "")
					{
						this[strKey]			= strValue;
					}
				}
			}
			catch(Exception e)
			{
				throw new ApplicationException(string.Format(Globals.GetString("SystemInfo_FailedToCopyParameterError") + " {0} = {1}\n{2}", strKey, strValue.ToString(), e));
			}
		}

	} 
}
