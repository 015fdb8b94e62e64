/*
 * Finds concrete types that implement a given interface, matched by full name and GUID, and loads
 * the assemblies that hold them. On the first SearchAssembliesForInterface call, LoadAssemblies
 * inspects, inside a temporary AppDomain, the DLLs in a directory whose names pass a filter. It
 * then loads each assembly that yielded a matching type into the current domain and unloads the
 * temporary one. Every call then scans all assemblies of the current domain for matching types, so
 * later calls with another directory only rescan.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Collections;
using System.Text.RegularExpressions;
using System.IO;

namespace Quabedor
{
	/// <summary>
	/// Summary description for AssemblyHelper.
	/// </summary>
	public class AssemblyHelper
	{
		static BooleanSwitch deviceInfoCollectorSwitch = new BooleanSwitch("deviceInfoCollectorSwitch","DeviceInfoCollector switch");

		/// <summary>
		/// Shared by all instances and set only after LoadAssemblies returns without throwing.
		/// </summary>
		private static bool _isLoaded = false;

		public AssemblyHelper()
		{
		}
		public Type[] SearchAssembliesForInterface(string directoryPath, Type interfaceToMatch)
		{
			if(!_isLoaded)
			{
				LoadAssemblies(interfaceToMatch, directoryPath);
				_isLoaded = true;
			}
			return GetTypesFromCurrDomain(interfaceToMatch);
		}
		/// <summary>
		/// An assembly whose types cannot all be loaded is skipped entirely, and interface types
		/// themselves are never returned.
		/// </summary>
		public Type[] GetTypesFromCurrDomain(Type interfaceToMatch)
		{
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			ArrayList types=new ArrayList();
			foreach(Assembly assembly in assemblies)
			{
				Type[] assemblyTypes;
				try
				{
					assemblyTypes = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException)
				{
					continue;
				}
				Type typeinterface = null;
				foreach (Type currtype in assemblyTypes)
				{
					typeinterface = null;
					try
					{
						if (!currtype.IsInterface)
						{
							typeinterface = currtype.GetInterface(interfaceToMatch.FullName);
						}
					}
					catch (Exception)
					{
					}
					if (typeinterface != null && typeinterface.GUID == interfaceToMatch.GUID)
					{
						types.Add(currtype);
					}
				}
			}
			// interfaceToMatch.GetType() is the runtime class of a Type object, not the interface,
			// so the array holds Type objects and the cast to Type[] succeeds.
			return (Type[])types.ToArray(interfaceToMatch.GetType());
		}

		/// <summary>
		/// The test ignores case and may match anywhere in the name, e.g.
		/// "Quabedor.DaldeBex120.dll" passes.
		/// </summary>
		private bool ContainsIDeviceInfo(string name)
		{
			// Only files whose names contain DeviceInfoCollector, or FP, IPL, ESCP or DALDEBEX
			// followed by three digits, are considered.
			Match m = Regex.Match(name.ToUpper(),@"(DEVICEINFOCOLLECTOR|(FP|IPL|ESCP|DALDEBEX)\d\d\d)");
			if(m.Success)
				return true;

			return false;
		}

		public void LoadAssemblies(Type interfaceFilter, string directoryPath)
		{
			AppDomain tempdomain = AppDomain.CreateDomain("TempAppDomain");
			ArrayList assemblies=new ArrayList();
			if(Directory.Exists(directoryPath))
			{
				DirectoryInfo dirinfo = new DirectoryInfo(directoryPath);
				FileInfo[] fileinfos = dirinfo.GetFiles("*.dll");
				foreach(FileInfo currfileinfo in fileinfos)
				{
					if(ContainsIDeviceInfo(currfileinfo.Name))
					{
						// Files that are not managed assemblies, or whose dependencies or types
						// cannot be loaded, are skipped. Any other failure unloads the temporary
						// domain and rethrows.
						try
						{
							Assembly currassembly=null;
							AssemblyName currassemblyName = AssemblyName.GetAssemblyName(currfileinfo.FullName);
							currassembly = tempdomain.Load(currassemblyName);
							AssemblyName[] currrefAssemblies = currassembly.GetReferencedAssemblies();
							foreach(AssemblyName currref in currrefAssemblies)
							{
								// Referenced assemblies are loaded too, so that GetTypes can
								// resolve types that depend on them.
								tempdomain.Load(currref);
							}
							Type[] assemblyTypes = currassembly.GetTypes();
							Type typeinterface = null;
							foreach (Type currtype in assemblyTypes)
							{
								typeinterface = null;
								try
								{
									if (!currtype.IsInterface)
									{
										typeinterface = currtype.GetInterface(interfaceFilter.FullName);
									}
								}
								catch (Exception)
								{
								}
								if (typeinterface != null && typeinterface.GUID == interfaceFilter.GUID)
								{
									assemblies.Add(currtype);
								}
							}
						}
						catch(BadImageFormatException)
						{
						}
						catch(FileNotFoundException)
						{
						}
						catch(FileLoadException)
						{
						}
						catch(ReflectionTypeLoadException)
						{
						}
						catch(TypeLoadException)
						{
						}
						catch (Exception)
						{
							AppDomain.Unload(tempdomain);
							throw;
						}

					}
				}
			}
			try
			{
				for(int i=0; i < assemblies.Count; i++)
				{
					Type currtype=(Type)assemblies[i];
					// Each matching type's assembly is loaded into the current domain by full
					// name, once per type found.
					AppDomain.CurrentDomain.Load(currtype.Assembly.FullName);
				}
			}
			finally
			{
				// The temporary domain is unloaded even when a load here fails.
				AppDomain.Unload(tempdomain);
			}
		}

		/// <summary>
		/// Constructs the type with its parameterless constructor; any failure yields null.
		/// </summary>
		public object CreateInstance(Type type)
		{
			object newobj = null;
			try
			{
				newobj = type.Module.Assembly.CreateInstance(type.FullName);
			}
			catch
			{
			}
			return newobj;
		}
	}
}
