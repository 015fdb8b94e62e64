/*
 * Builds and checks firmware aliases for device definitions. A reported firmware string, given
 * directly or taken from Firmware and Model XML tags, is split into a name and a dotted version.
 * The definitions in a SupportedDeviceCollection for the same model are then scanned: an exact
 * firmware match is used as is, and otherwise the base definition with the highest version not
 * above the reported one becomes the template. CreateAlias emits, in a new dynamic assembly,
 * subclasses whose GetFirmware returns the reported firmware and whose GetAlias returns the
 * template's firmware, creates the one for the template's model and refreshes the collection.
 * CanCreateAlias runs a similar search without emitting anything and only reports whether a match
 * or template exists.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Text.RegularExpressions;

using Quabedor.Shared;

namespace Quabedor.DeviceInfoCollector
{
	/// <summary>
	/// Summary description for AliasFactory.
	/// </summary>
	public class AliasFactory
	{
		/// <summary>
		/// Builders for the dynamic assembly of the alias being created. They are shared by all
		/// calls, cleared by each CreateAlias(IDeviceInfo, string), filled by
		/// GenerateAssemblyAndModule and then used by CreateType.
		/// </summary>
		private static AssemblyBuilder asmBuilder = null;
		private static ModuleBuilder modBuilder = null;

		/// <summary>
		/// Takes the text of the first Firmware and Model elements by splitting on a control
		/// character rather than parsing XML. Example: "&lt;Firmware a=1&gt;DaldeBex
		/// 3.2&lt;/Firmware&gt;" splits into "", " a=1&gt;DaldeBex 3.2" and "". The part after the
		/// first '&gt;' gives "DaldeBex 3.2". A missing tag leaves the value empty.
		/// </summary>
		public static IDeviceInfo CreateAlias(string XmlText, SupportedDeviceCollection supportedDeviceCollection)
		{
			string strFirmware = "";
			string strModel = "";
			//get firmware
			string[] memberArray = XmlText.Replace("<Firmware", "\x4").Replace("</Firmware>", "\x4").Split('\x4');
			// More than two pieces means at least two markers were found, normally the opening and
			// closing tag.
			if (memberArray.GetUpperBound(0) > 1 && memberArray[1].IndexOf(">") >= 0)
				strFirmware = memberArray[1].Split('>')[1];

			//get model
			memberArray = XmlText.Replace("<Model", "\x4").Replace("</Model>", "\x4").Split('\x4');
			if (memberArray.GetUpperBound(0) > 1 && memberArray[1].IndexOf(">") >= 0)
				strModel = memberArray[1].Split('>')[1];

			// Forwards the extracted strings; an absent Model tag passes an empty model, which
			// matches every definition below.
			return AliasFactory.CreateAlias(strFirmware, strModel, supportedDeviceCollection);
		}

		/// <summary>
		/// Resolves a reported firmware to a definition for the model. It returns a stored
		/// definition when that definition's firmware equals the reported name and version,
		/// ignoring case and spaces. Otherwise it returns a new alias of the base definition with
		/// the highest version not above the reported one, or null if none qualifies or generation
		/// fails. Example: reported "DaldeBex 3.5" with definitions 3.1, 3.4 and 3.6 yields an
		/// alias of 3.4.
		/// </summary>
		public static IDeviceInfo CreateAlias(string firmware, string model, SupportedDeviceCollection _supportedDeviceCollection)
		{
			firmware = firmware.Trim();
			// Example: "DaldeBex 3.21 (build)" gives name "DaldeBex" and ver "3.21"; subname is empty once
			// trimmed.
			string pattern = @"(?<name>[\w/]+)\s+(?<ver>\d+(\.\d+)+)(?<subname>[^\(]*)";
			char decimalSeperator = System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator[0];

			IDeviceInfo matchinfo = null;
			string matchingfirmwarename = "";
			// With no regex match the version stays "0", Major is 0, the search below is skipped
			// and the result is null.
			string matchingfirmwareversion = "0";

			Match m = Regex.Match(firmware, pattern);

			if (m.Success)
			{
				matchingfirmwarename = m.Groups["name"].Value;
				matchingfirmwareversion = m.Groups["ver"].Value;
				string subname = m.Groups["subname"].Value.Trim();
			}
			// Short reported names are mapped to the names compared against definition firmware;
			// the ESC test ignores case.
			if (matchingfirmwarename.Equals("FP")) matchingfirmwarename = "Fingerprint";
			if (matchingfirmwarename.Equals("FP_FT")) matchingfirmwarename = "Fingerprint";
			if (matchingfirmwarename.Equals("IPL_FT")) matchingfirmwarename = "IPL";
			if (matchingfirmwarename.ToUpper().StartsWith("ESC")) matchingfirmwarename = "ESC/P";

			Quabedor.DeviceInfoCollector.Version currversion = new Quabedor.DeviceInfoCollector.Version(matchingfirmwareversion.Trim());
			Quabedor.DeviceInfoCollector.Version maxversion = new Quabedor.DeviceInfoCollector.Version();
			if (currversion.Major > 0)
			{
				IDeviceInfo[] _devinfos = _supportedDeviceCollection.GetAllInnerDevices();

				for (int i = 0; i <= _devinfos.GetUpperBound(0); i++)
				{
					// EndsWith is case-sensitive, and an empty model matches every definition.
					if (_devinfos[i].Model.EndsWith(model))
					{
						// The definition side is uppercased with spaces removed, and the reported
						// name and version are uppercased before comparing.
						if (_devinfos[i].Firmware.ToUpper().Replace(" ", "").Equals((matchingfirmwarename + matchingfirmwareversion).ToUpper()))
						{
							// An exact match returns the stored definition itself, with no alias
							// generated and no refresh.
							return _devinfos[i];
						}
						// Only base definitions, whose GetAlias is empty, serve as templates;
						// emitted aliases return a non-empty alias and are skipped. This prefix
						// test keeps case, unlike the exact test above.
						if (_devinfos[i].GetAlias().Length == 0 && _devinfos[i].Firmware.Replace(" ", "").StartsWith(matchingfirmwarename))
						{
							// Removing the name leaves only the version, e.g. "DaldeBex 3.1" becomes
							// "3.1".
							Quabedor.DeviceInfoCollector.Version compversion = new Quabedor.DeviceInfoCollector.Version(_devinfos[i].Firmware.Replace(matchingfirmwarename, "").Trim());
							if (currversion.IsGreaterOrEqual(compversion))
							{
								if (compversion.IsGreaterOrEqual(maxversion))
								{
									matchinfo = _devinfos[i];
									maxversion = compversion;
								}
							}
						}
					}
				}
			}
			if (matchinfo != null)
			{
				IDeviceInfo newdevinfo = CreateAlias(matchinfo, firmware);
				if (newdevinfo != null)
				{
					try
					{
						// Refresh runs only when generation succeeded, and its failures are
						// ignored; the new alias is returned either way.
						_supportedDeviceCollection.Refresh();
					}
					catch
					{
					}
				}
				return newdevinfo;
			}
			return null;
		}

		/// <summary>
		/// Emits subclasses for the template and returns an instance whose GetFirmware gives the
		/// reported firmware and whose GetAlias gives the template's firmware. It returns null when
		/// the type is not found or construction fails.
		/// </summary>
		public static IDeviceInfo CreateAlias(IDeviceInfo deviceinfo, string firmware)
		{
			// Spaces, dashes, colons and slashes are stripped from the names, e.g. "DaldeBex 3.2-A"
			// gives assembly "Alias.DaldeBex3.2A".
			string newFirmware = firmware.Replace(" ", "").Replace("-", "").Replace(":", "").Replace("/", "");
			string newModel = deviceinfo.Model.Replace(" ", "");

			string assemblyName = "Alias." + newFirmware;
			string typeName = "Alias." + newFirmware + "." + newModel;

			// GenerateAssemblyAndModule builds only while asmBuilder is null, so clearing both
			// here makes each call define its types in a new dynamic assembly.
			AliasFactory.asmBuilder = null;
			AliasFactory.modBuilder = null;

			//Generate AssemblyBuilder and ModuleBuilder (static member)
			AliasFactory.GenerateAssemblyAndModule(assemblyName);

			/*Generate TypeBuilder */
			Type[] originalTypes = deviceinfo.GetType().Assembly.GetTypes();
			Type typeinterface = null;
			Type qinfotype = typeof(IDeviceInfo);
			// Every class in the template's assembly that implements IDeviceInfo, matched by
			// interface GUID, gets its own subclass. Each is built from an instance made with its
			// parameterless constructor, and its type name uses that instance's Model.
			foreach (Type currtype in originalTypes)
			{
				try
				{
					typeinterface = currtype.GetInterface(qinfotype.FullName);
				}
				catch (Exception)
				{
				}
				if (typeinterface != null && typeinterface.GUID == qinfotype.GUID)
				{
					CreateType(AliasFactory.modBuilder, (IDeviceInfo)currtype.Module.Assembly.CreateInstance(currtype.FullName), firmware);
				}
			}

			try
			{
				// Only the type named after the template's own model is instantiated;
				// CreateInstance yields null when no such type exists, and thrown errors are
				// caught.
				IDeviceInfo devinfo = (IDeviceInfo)AliasFactory.asmBuilder.CreateInstance(typeName);
				return devinfo;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Defines a run-only dynamic assembly in the current domain, with the application base as
		/// its directory, plus one module of the same name that emits symbol information. It does
		/// nothing while asmBuilder is already set.
		/// </summary>
		private static void GenerateAssemblyAndModule(string name)
		{
			if (AliasFactory.asmBuilder == null)
			{
				AssemblyName asmName  = new AssemblyName();
				asmName.Name = name;

				// get the reference of the current AppDomain
				AppDomain appDomain = System.Threading.Thread.GetDomain();

				AliasFactory.asmBuilder = appDomain.DefineDynamicAssembly(asmName, AssemblyBuilderAccess.Run, AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
				AliasFactory.modBuilder = AliasFactory.asmBuilder.DefineDynamicModule(AliasFactory.asmBuilder.GetName().Name, true);
			}
		}

		/// <summary>
		/// The subclass derives from the instance's concrete type and overrides both IDeviceInfo
		/// methods with constants. GetFirmware returns the firmware with each space turned into the
		/// regex token \s+, e.g. "DaldeBex 3.5" becomes "DaldeBex\s+3.5", and GetAlias returns the
		/// instance's Firmware. CreateType finishes the type so that it can be instantiated.
		/// </summary>
		private static TypeBuilder CreateType(ModuleBuilder modBuilder, IDeviceInfo deviceinfo, string firmware)
		{
			string newFirmware = firmware.Replace(" ", "").Replace("-", "").Replace(":", "").Replace("/", "");
			string newModel = deviceinfo.Model.Replace(" ", "");

			string typeName = "Alias." + newFirmware + "." + newModel;
			// define the custom type having public visibility, extending the device info type and
			// implementing all of its interfaces
			TypeBuilder typeBuilder = modBuilder.DefineType(typeName, TypeAttributes.Public, deviceinfo.GetType(), deviceinfo.GetType().GetInterfaces());

			MethodBuilder methodBuilder = typeBuilder.DefineMethod("GetFirmware", MethodAttributes.Family| MethodAttributes.FamANDAssem | MethodAttributes.Virtual, 
				typeof(string), Type.EmptyTypes);
			ILGenerator ilGenerator = methodBuilder.GetILGenerator();
			ilGenerator.Emit(OpCodes.Ldstr, firmware.Replace(" ", "\\s+"));
			ilGenerator.Emit(OpCodes.Ret);
			System.Reflection.MethodInfo mi = typeof(IDeviceInfo).GetMethod("GetFirmware");
			typeBuilder.DefineMethodOverride(methodBuilder, mi );

			methodBuilder = typeBuilder.DefineMethod("GetAlias", MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual, 
				typeof(string), Type.EmptyTypes);
			ilGenerator = methodBuilder.GetILGenerator();
			ilGenerator.Emit(OpCodes.Ldstr, deviceinfo.Firmware);
			ilGenerator.Emit(OpCodes.Ret);
			mi = typeof(IDeviceInfo).GetMethod("GetAlias");
			typeBuilder.DefineMethodOverride(methodBuilder, mi);

			typeBuilder.CreateType();
			return typeBuilder;
		}

		/// <summary>
		/// Same tag extraction as the XML CreateAlias overload, followed by the string check.
		/// </summary>
		public static bool CanCreateAlias(string XmlText, SupportedDeviceCollection supportedDeviceCollection)
		{
			string strFirmware = "";
			string strModel = "";
			//get firmware
			string[] memberArray = XmlText.Replace("<Firmware", "\x4").Replace("</Firmware>", "\x4").Split('\x4');
			if (memberArray.GetUpperBound(0) > 1 && memberArray[1].IndexOf(">") >= 0)
				strFirmware = memberArray[1].Split('>')[1];

			//get model
			memberArray = XmlText.Replace("<Model", "\x4").Replace("</Model>", "\x4").Split('\x4');
			if (memberArray.GetUpperBound(0) > 1 && memberArray[1].IndexOf(">") >= 0)
				strModel = memberArray[1].Split('>')[1];

			return AliasFactory.CanCreateAlias(strFirmware, strModel, supportedDeviceCollection);
		}

		/// <summary>
		/// Reports whether a matching or aliasable definition exists for the model, without
		/// generating anything. Unlike CreateAlias, it does not trim the input, parses each
		/// definition's firmware with its own name and version regex, and compares names ignoring
		/// case. Definitions whose firmware fails that regex are skipped.
		/// </summary>
		public static bool CanCreateAlias(string firmware, string model, SupportedDeviceCollection _supportedDeviceCollection)
		{
			string pattern = @"(?<name>[\w/]+)\s+(?<ver>\d+(\.\d+)+)(?<subname>[^\(]*)";
			char decimalSeperator = System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator[0];

			IDeviceInfo matchinfo = null;
			string matchingfirmwarename = "";
			string matchingfirmwareversion = "0";

			Match m = Regex.Match(firmware, pattern);

			if (m.Success)
			{
				matchingfirmwarename = m.Groups["name"].Value;
				matchingfirmwareversion = m.Groups["ver"].Value;
				string subname = m.Groups["subname"].Value.Trim();
			}
			if (matchingfirmwarename.Equals("FP")) matchingfirmwarename = "Fingerprint";
			if (matchingfirmwarename.Equals("FP_FT")) matchingfirmwarename = "Fingerprint";
			if (matchingfirmwarename.Equals("IPL_FT")) matchingfirmwarename = "IPL";
			if (matchingfirmwarename.ToUpper().StartsWith("ESC")) matchingfirmwarename = "ESC/P";

			Quabedor.DeviceInfoCollector.Version currversion = new Quabedor.DeviceInfoCollector.Version(matchingfirmwareversion.Trim());
			Quabedor.DeviceInfoCollector.Version maxversion = new Quabedor.DeviceInfoCollector.Version();
			if (currversion.Major > 0)
			{
				IDeviceInfo[] _devinfos = _supportedDeviceCollection.GetAllInnerDevices();

				for (int i = 0; i <= _devinfos.GetUpperBound(0); i++)
				{
					if (_devinfos[i].Model.EndsWith(model))
					{
						bool firmwareok = false;
						Quabedor.DeviceInfoCollector.Version compversion = new Quabedor.DeviceInfoCollector.Version("99.99");
						Match v = Regex.Match(_devinfos[i].Firmware, @"(?<firmware>[\w/]+)\s+(?<version>\d+(\.\d+)+)");
						if (v.Success)
						{
							if (v.Groups["firmware"].Value.ToUpper().Equals(matchingfirmwarename.ToUpper()))
								firmwareok = true;
							compversion = new Quabedor.DeviceInfoCollector.Version(v.Groups["version"].Value);
						}
						if (firmwareok)
						{
							// This compares version text, not numbers, so "3.02" and "3.2" differ
							// here, and it accepts a definition even when that definition is
							// itself an alias.
							if (compversion.VersionString == currversion.VersionString)
								return true;
							// Otherwise a base definition at or below the reported version counts,
							// as in CreateAlias.
							if (_devinfos[i].GetAlias().Length == 0 && currversion.IsGreaterOrEqual(compversion))
							{
								if (compversion.IsGreaterOrEqual(maxversion))
								{
									matchinfo = _devinfos[i];
									maxversion = compversion;
								}
							}
						}
					}
				}
			}
			if (matchinfo != null)
				return true;

			return false;
		}

		public static bool CanCreateAlias(string firmware, string model)
		{
			// Searches the collection's cached supported devices.
			return CanCreateAlias(firmware, model, SupportedDeviceCollection.CachedSupportedDevices);
		}
	}
}
