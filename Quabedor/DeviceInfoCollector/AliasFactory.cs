/*
 * Builds alias device descriptions for firmware that no installed plug-in names exactly. The XML
 * overloads take the text of the Firmware and Model elements and pass it to the string overloads.
 * Those split the firmware into a name and a version and scan every description in the collection
 * for the same model. A match ignoring spaces is returned at once; otherwise the root description
 * (empty GetAlias) with the highest version not above the requested one is chosen. Its assembly is
 * mirrored into a new dynamic assembly whose types override GetFirmware and GetAlias, and the
 * collection is refreshed. CanCreateAlias runs the same search and only reports whether a
 * candidate exists.
 */
using Quabedor.Shared;

using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Reflection;
using System.Reflection.Emit;

namespace Quabedor.DeviceInfoCollector
{
	/// <summary>
	/// Ermöglicht das automatische Anlegen von Alias-Geräten
	/// </summary>
	public class AliasFactory
	{
		/// <summary>
		/// Dynamic assembly that receives the alias types. GenerateAssemblyAndModule only creates
		/// one while this is null, so CreateAlias(IDeviceInfo, string) clears it first to get a new
		/// assembly on every call.
		/// </summary>
		static AssemblyBuilder asmBuilder = null;
		/// <summary>
		/// The single module of asmBuilder; CreateType defines every alias type in it.
		/// </summary>
		static ModuleBuilder modBuilder = null;

		/// <summary>
		/// Erzeugt eine Alias-Implementierung für ein noch nicht bekanntes aber kompatibles Gerät
		/// </summary>
		/// <param name="XmlText">Der XML-Text eines nicht bekannten aber kompatiblen Geräts</param>
		public static IDeviceInfo CreateAlias(string XmlText, SupportedDeviceCollection supportedDeviceCollection)
		{
			// Both values stay empty when an element is missing. For "<Firmware>TA v7.00
			// (DE)</Firmware>", both tags become the marker character, so the second piece is ">TA
			// v7.00 (DE)". Splitting that on '>' gives "TA v7.00 (DE)".
			string strFirmware = "", strModel = "";

			//<Firmware>TA v7.00 (DE)</Firmware>
			string temp = XmlText.Replace("<Firmware" ,"\x04").Replace("</Firmware>", "\x04");
			string[] info = temp.Split('\x04');
			// At least three pieces are needed, so both the opening and the closing tag must be
			// present, and only the first element is used. The opening tag is matched without its
			// '>', so any attributes on it end up before the first '>' and are dropped.
			if (info.GetUpperBound(0) > 1 && info[1].IndexOf(">") >= 0)
				strFirmware = info[1].Split('>')[1];

			//<Model>"Multi Tab A75 v7.00 (DE)"</Model>
			temp = XmlText.Replace("<Model", "\x04").Replace("</Model>", "\x04");
			info = temp.Split('\x04');
			if (info.GetUpperBound(0) > 1 && info[1].IndexOf(">") >= 0)
				strModel = info[1].Split('>')[1];

			// Element text is passed on untrimmed; the string overload trims the firmware but not
			// the model.
			return CreateAlias(strFirmware, strModel, supportedDeviceCollection);
		}

		/// <summary>
		/// Returns an existing description whose firmware matches exactly when spaces are ignored.
		/// Otherwise it returns a generated alias of the closest root description with the same
		/// model at or below the requested version. It returns null when nothing qualifies or when
		/// the parsed major version is 0.
		/// </summary>
		public static IDeviceInfo CreateAlias(string firmware, string model, SupportedDeviceCollection _supportedDeviceCollection)
		{
			// different formats
			// TA v7.83 (DE)
			// FP 8.27.1.0001

			firmware = firmware.Trim();
			// name takes the leading word characters, ver takes the next run of word characters
			// and dots after whitespace, and subname takes the rest up to an opening parenthesis.
			// For example "FP 8.27.1.0001" gives name "FP" and ver "8.27.1.0001".
			string re1 = @"(?<name>\w*)\s+(?<ver>[\w.]+)\s*(?<subname>[^\(]*)";
			string re2 = NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;
			IDeviceInfo foundDevice = null;
			string refFirmwareName = "";
			// When the pattern does not match, the version stays "0", so Major is 0, the search is
			// skipped and null is returned.
			string refVersion = "0";

			// extract name and version
			Match m = Regex.Match(firmware, re1);
			if (m.Success)
			{
				refFirmwareName = m.Groups["name"].Value;
				refVersion = m.Groups["ver"].Value;
				/*  these data are not required */
				string subname = m.Groups["subname"].Value.Trim();
			}

			// some firmwares are named differently
			if (refFirmwareName == "FP")
				refFirmwareName = "Fingerprint";
			// The mapped names are what the prefix test and the version extraction below look for
			// in installed firmware strings. For example, "FP 8.27" is compared with installed
			// firmware that starts with "Fingerprint".
			if (refFirmwareName == "FP_FT")
				refFirmwareName = "Fingerprint";
			if (refFirmwareName == "IPL_FT")
				refFirmwareName = "IPL";

			// get version data
			Version refver = new Version(refVersion.Trim());
			Version versionFound = new Version();

			// only for version != 0
			if (refver.Major > 0)
			{
				// search devices
				IDeviceInfo[] devices = _supportedDeviceCollection.GetAllInnerDevices();

				// GetAllInnerDevices returns null for an empty collection; the null check ends the
				// loop at once.
				for (int i = 0; devices != null && i <= devices.GetUpperBound(0); i++)
				{
					// only for the same model
					if (devices[i].Model.EndsWith(model))
					{
						// Models match by suffix, so an empty model (from a missing XML element)
						// accepts every device. An exact firmware match returns immediately, even
						// if it is itself an alias and a candidate was already chosen.
						if (devices[i].Firmware.Replace(" ","").Equals(firmware.Replace(" ", "")))
							return devices[i];
						//only if root device
						if (devices[i].GetAlias().Length == 0)
							// test if the found device starts the same way
							if (devices[i].Firmware.Replace(" ", "").StartsWith(refFirmwareName))
							{
								// get the version of the found device
								Version devver = new Version(devices[i].Firmware.Replace(refFirmwareName, "").Trim());
								// device version has to be smaller or equal of the unknown device version (or assume it is the same)
								// and the device is "nearer" than the last found device
								if (refver.IsGreaterOrEqual(devver)
									&& (devver.IsGreaterOrEqual(versionFound)))
								{
									foundDevice = devices[i];
									versionFound = devver;
								}
							}
					}
				}
			}


			// create the alias
			if (foundDevice != null)
			{
				// The alias keeps the requested firmware text and is based on the chosen root's
				// assembly.
				IDeviceInfo newdevice = AliasFactory.CreateAlias(foundDevice, firmware);
				if (newdevice != null)
				{
					try
					{
						// Refresh failures are swallowed, so a generated alias is still returned.
						_supportedDeviceCollection.Refresh();
					}
					catch
					{
					}
				}
				return newdevice;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Erzeugt eine Alias-Implementierung für ein noch nicht bekanntes aber kompatibles Gerät
		/// </summary>
		/// <param name="deviceinfo">Ein bestehendes DeviceInfo-Objekt aus einem Parent-Device</param>
		/// <param name="firmware">Die Firmware eines nicht bekannten aber kompatiblen Geräts</param>
		public static IDeviceInfo CreateAlias(IDeviceInfo deviceinfo, string firmware)
		{
			// create the alias
			string maskTrim = firmware.Replace(" ", "").Replace("-", "").Replace(":", "");
			string model = deviceinfo.Model.Replace(" ","");
			// The name is "Alias." plus the firmware without spaces, dashes and colons, plus "."
			// and the model without spaces. CreateType gives the alias of the chosen type the same
			// name. For example, "FP 8.27" with model "X 1" gives "Alias.FP8.27.X1".
			string strName = "Alias." + maskTrim;
			string strFullName = "Alias." + maskTrim + "." + model;
			// Clearing both builders makes the next call define a new assembly named strName, so
			// type names from earlier calls cannot collide in one module.
			asmBuilder = null;
			modBuilder = null;
			AliasFactory.GenerateAssemblyAndModule(strName);
			// Every IDeviceInfo type of the root's plug-in gets an alias subclass, not only the
			// chosen one. The lookup below then picks the subclass whose name contains the chosen
			// model. All plug-ins are built into one assembly, where model names repeat across
			// printer families, so the plug-in is the root's namespace.
			Type [] types = deviceinfo.GetType().Assembly.GetTypes();
			Type type = null;
			Type innerIDeviceInfo = typeof(IDeviceInfo);
			foreach (Type foundType in types)
			{
				try
				{
					// The interface is matched by full name and then by GUID, not by type
					// identity.
					type = foundType.GetInterface(innerIDeviceInfo.FullName);
				}
				catch ( System.Exception ex)
				{
					System.Diagnostics.Debug.WriteLine(ex.ToString());
				}
				if (type != null && type.GUID == innerIDeviceInfo.GUID && foundType.Namespace == deviceinfo.GetType().Namespace)
				{
					// Each type is instantiated so CreateType can read its Model and Firmware.
					// Exceptions from instantiation or type generation are not caught here and
					// leave the method.
					CreateType(AliasFactory.modBuilder, (IDeviceInfo)foundType.Module.Assembly.CreateInstance(foundType.FullName), firmware);
				}
			}
			try
			{
				// The result is null when no generated type has this name, for example when the
				// model strings differ. A failure during construction is logged and also gives
				// null.
				return (IDeviceInfo)AliasFactory.asmBuilder.CreateInstance(strFullName);
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
				return null;
			}
		}

		/// <summary>
		/// Defines a run-only dynamic assembly in the current domain with one module that emits
		/// symbol information. It does nothing while asmBuilder is already set.
		/// </summary>
		private static void GenerateAssemblyAndModule(string name)
		{
			if (AliasFactory.asmBuilder == null)
			{
				AssemblyName asmName = new AssemblyName();
				asmName.Name = name;

				// Get the application domain which creates the dynamic assembly
				AppDomain myDomain = Thread.GetDomain();

				// Create a new assembly with one module, but do not save the assembly to the disk.
				AliasFactory.asmBuilder = myDomain.DefineDynamicAssembly(asmName, AssemblyBuilderAccess.Run,
					AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
				// Create a single module and get the module reference
				AliasFactory.modBuilder = AliasFactory.asmBuilder.DefineDynamicModule(AliasFactory.asmBuilder.GetName().Name, true);
			}
		}

		/// <summary>
		/// Defines a public type that derives from the instance's concrete type and re-declares its
		/// interfaces. It then emits two parameterless string methods and binds them to
		/// IDeviceInfo's GetFirmware and GetAlias.
		/// </summary>
		private static TypeBuilder CreateType(ModuleBuilder modBuilder, IDeviceInfo deviceinfo, string firmware)
		{
			string maskTrim = firmware.Replace(" ", "").Replace("-","").Replace(":", "");
			string model = deviceinfo.Model.Replace(" ", "");
			string strFullName = "Alias." + maskTrim + "." + model; ;
			TypeBuilder typeBuilder;

			typeBuilder = modBuilder.DefineType(strFullName, TypeAttributes.Public, deviceinfo.GetType(),deviceinfo.GetType().GetInterfaces());

			// Dynamically generate Method GetFirmware
			MethodBuilder targetMethodIL = typeBuilder.DefineMethod("GetFirmware", MethodAttributes.Public // These can be combined 
				| MethodAttributes.Virtual,      // in a logical-OR expression. 
				typeof(string),     // Return type.
				new Type[] { });     // Type array containing the argument types.

			ILGenerator ilPrime = targetMethodIL.GetILGenerator();
			// GetFirmware returns the requested firmware with each space replaced by the literal
			// text "\s+". For example, "FP 8.27" becomes "FP\s+8.27".
			ilPrime.Emit(OpCodes.Ldstr, firmware.Replace(" ", @"\s+"));//am Stack ablegen
			ilPrime.Emit(OpCodes.Ret);

			// Specifies that targetMethodIL will override sourceMethodBI. 
			MethodInfo miGetFirmware = typeof(IDeviceInfo).GetMethod("GetFirmware");
			// Binding to the interface slot makes calls through IDeviceInfo reach the emitted
			// method.
			typeBuilder.DefineMethodOverride(targetMethodIL, miGetFirmware);

			// Dynamically generate Method GetAlias
			targetMethodIL = typeBuilder.DefineMethod("GetAlias", MethodAttributes.Public // These can be combined 
				| MethodAttributes.Virtual,      // in a logical-OR expression. 
				typeof(string),     // Return type.
				new Type[] { });     // Type array containing the argument types.

			ilPrime = targetMethodIL.GetILGenerator();
			// GetAlias returns the base instance's Firmware, so an alias reports the root it was
			// built from. The search accepts as roots only descriptions whose GetAlias is empty.
			ilPrime.Emit(OpCodes.Ldstr, deviceinfo.Firmware);
			ilPrime.Emit(OpCodes.Ret);

			// Specifies that targetMethodIL will override sourceMethodBI. 
			miGetFirmware = typeof(IDeviceInfo).GetMethod("GetAlias");
			typeBuilder.DefineMethodOverride(targetMethodIL, miGetFirmware);

			// Create the type.
			typeBuilder.CreateType();
			return typeBuilder;
		}

		/// <summary>
		/// Ermittelt, ob ein Alias-Geräte-Objekt erzeugt werden kann
		/// </summary>
		/// <param name="XmlText">Der XML-Text eines nicht bekannten aber kompatiblen Geräts</param>
		public static bool CanCreateAlias(string XmlText, SupportedDeviceCollection supportedDeviceCollection)
		{
			// Same element extraction as the CreateAlias XML overload.
			string strFirmware = "", strModel = "";

			//<Firmware>TA v7.00 (DE)</Firmware>
			string temp = XmlText.Replace("<Firmware", "\x04").Replace("</Firmware>", "\x04");
			string[] info = temp.Split('\x04');
			if (info.GetUpperBound(0) > 1 && info[1].IndexOf(">") >= 0)
				strFirmware = info[1].Split('>')[1];

			//<Model>"Multi Tab A75 v7.00 (DE)"</Model>
			temp = XmlText.Replace("<Model", "\x04").Replace("</Model>", "\x04");
			info = temp.Split('\x04');
			if (info.GetUpperBound(0) > 1 && info[1].IndexOf(">") >= 0)
				strModel = info[1].Split('>')[1];

			return CanCreateAlias(strFirmware, strModel, supportedDeviceCollection);
		}

		/// <summary>
		/// Same search as the string CreateAlias, but it builds nothing. It returns true for an
		/// exact match or for any qualifying root, and like CreateAlias it trims the
		/// firmware first.
		/// </summary>
		public static bool CanCreateAlias(string firmware, string model, SupportedDeviceCollection _supportedDeviceCollection)
		{
			// different formats
			// TA v7.83 (DE)
			// FP 8.27.1.0001

			string re1 = @"(?<name>\w*)\s+(?<ver>[\w.]+)\s*(?<subname>[^\(]*)";
			string re2 = NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;
			IDeviceInfo foundDevice = null;
			string refFirmwareName = "";
			string refVersion = "0";
			firmware = firmware.Trim();

			// extract name and version
			Match m = Regex.Match(firmware, re1);
			if (m.Success)
			{
				refFirmwareName = m.Groups["name"].Value;
				refVersion = m.Groups["ver"].Value;
				/*  these data are not required */
				string subname = m.Groups["subname"].Value.Trim();
			}

			// some firmwares are named differently
			if (refFirmwareName == "FP")
				refFirmwareName = "Fingerprint";
			if (refFirmwareName == "FP_FT")
				refFirmwareName = "Fingerprint";
			if (refFirmwareName == "IPL_FT")
				refFirmwareName = "IPL";

			// get version data
			Version refver = new Version(refVersion.Trim());
			Version versionFound = new Version();

			// only for version != 0
			if (refver.Major > 0)
			{
				// search devices
				IDeviceInfo[] devices = _supportedDeviceCollection.GetAllInnerDevices();

				for (int i = 0; devices != null && i <= devices.GetUpperBound(0); i++)
				{
					// only for the same model
					if (devices[i].Model.EndsWith(model))
					{
						// Returns true here even when the matching description is itself an alias.
						if (devices[i].Firmware.Replace(" ", "").Equals(firmware.Replace(" ", "")))
							return true;
						//only if root device
						if (devices[i].GetAlias().Length == 0)
							// test if the found device starts the same way
							if (devices[i].Firmware.Replace(" ", "").StartsWith(refFirmwareName))
							{
								// get the version of the found device
								Version devver = new Version(devices[i].Firmware.Replace(refFirmwareName, "").Trim());
								// device version has to be smaller or equal of the unknown device version (or assume it is the same)
								// and the device is "nearer" than the last found device
								if (refver.IsGreaterOrEqual(devver) && (devver.IsGreaterOrEqual(versionFound)))
								{
									foundDevice = devices[i];
									versionFound = devver;
								}
							}
					}
				}
			}


			// create the alias
			return (foundDevice != null);
		}

		/// <summary>
		/// Uses the collection from the most recent GetSupportedDevices call, which is null until
		/// that call has run.
		/// </summary>
		public static bool CanCreateAlias(string firmware, string model)
		{
			return AliasFactory.CanCreateAlias(firmware, model, SupportedDeviceCollection.CachedSupportedDevices);
		}
	}
}
