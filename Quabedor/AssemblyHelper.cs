/*
 * Collects the types that implement a given interface. On the first search in the process, it
 * loads every .dll of a folder into a temporary AppDomain to find matching types. It then loads
 * those types' assemblies into the current domain by full name and unloads the temporary domain.
 * Every search then scans all assemblies of the current domain. The loaded flag is static, so
 * later searches with another folder or interface skip loading.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Collections;

namespace Quabedor
{
	// Helfer Funktionen für Dynamischen Assemblies
	public class AssemblyHelper
	{
		/// <summary>
		/// Shared by all instances. It is set only after LoadAssemblies returns, so a failed load
		/// is tried again on the next search.
		/// </summary>
		static bool _isLoaded = false;
		static BooleanSwitch deviceInfoCollectorSwitch = new BooleanSwitch("deviceInfoCollectorSwitch","DeviceInfoCollector switch");

		public AssemblyHelper()
		{
		}

		public Type[] SearchAssembliesForInterface(string directoryPath, Type interfaceToMatch)
		{
			if (!_isLoaded)
			{
				LoadAssemblies(interfaceToMatch, directoryPath);
				_isLoaded = true;
			}
			
			// The scan covers every assembly in the current domain, including dynamic ones created
			// earlier.
			return GetTypesFromCurrDomain(interfaceToMatch);
		}

		public System.Type[] GetTypesFromCurrDomain(System.Type interfaceToMatch)
		{
			Assembly [] myAssemblies = AppDomain.CurrentDomain.GetAssemblies();
			ArrayList types = new ArrayList();

			foreach (Assembly myAssembly in myAssemblies)
			{
				// An assembly whose types cannot all be loaded is skipped.
				Type[] assembly_types;
				try
				{
					assembly_types = myAssembly.GetTypes();
				}
				catch (System.Reflection.ReflectionTypeLoadException)
				{
					continue;
				}
				Type interplugInType = null;
				foreach (Type foundtype in assembly_types)
				{
					interplugInType = null;
					try
					{
						if (!(foundtype.IsInterface))
						{
							// Looking up by full name can throw when several interfaces share that
							// name; such types are skipped.
							interplugInType = foundtype.GetInterface(interfaceToMatch.FullName);
						}
					}
					catch (System.Exception)
					{
						// ignorieren, falls das Interface nicht implementiert ist
					}

					// Both the name and the GUID must match the requested interface.
					if (interplugInType != null && interplugInType.GUID == interfaceToMatch.GUID)
					{
						types.Add(foundtype);
					}
				}
			}
			return (Type[])types.ToArray(interfaceToMatch.GetType());
		}

		// Lädt alle Assemblies in das AppDomain Objekt "appDomain"
		public void LoadAssemblies(Type interfaceFilter, string directoryPath)
		{
			// Instanziieren des Domain Objekts, in das die Assemblies geladen werden 
			AppDomain a = AppDomain.CreateDomain("TempAppDomain");
			ArrayList types = new ArrayList();

			// schon geladene Assemblies laden
			foreach (System.Reflection.Assembly ass in System.AppDomain.CurrentDomain.GetAssemblies())
			{
				try
				{
					// Assemblies already loaded in the current domain are loaded into the
					// temporary domain first, by display name and then by AssemblyName. Failures
					// are ignored.
					a.Load(ass.FullName);
				}
				catch (System.Exception ex)
				{
					// falls appDomain di Assembly schon geladen hat wird eine Exception 
					// geworfen die ignoriert werden kann
					try
					{
						a.Load(ass.GetName());
					}
					catch (System.Exception ex2)
					{
						//Assembly schon geladen
					}
				}
			}


			// A missing folder is not an error; no plug-ins are added.
			if (Directory.Exists(directoryPath))
			{
				DirectoryInfo dirInfo = new DirectoryInfo(directoryPath);
				FileInfo[] files = dirInfo.GetFiles("*.dll");
				foreach (FileInfo f in files)
				{
					try
					{
						Assembly ass = null;
						AssemblyName assemblyName = AssemblyName.GetAssemblyName(f.FullName);
						ass = a.Load(assemblyName);

						AssemblyName[] refassemblies = ass.GetReferencedAssemblies();
						foreach (AssemblyName ass3 in refassemblies)
						{
							// Referenced assemblies are loaded so they are present before GetTypes
							// runs.
							a.Load(ass3);
						}

						// Gather all types from the just loaded assembly
						Type[] assemblytypes = ass.GetTypes();

						//Check to see if the interface is implemented by type
						Type interplugInType = null;

						foreach (Type type in assemblytypes)
						{
							interplugInType = null;
							try
							{
								if (!(type.IsInterface))
								{
									interplugInType = type.GetInterface(interfaceFilter.FullName);
								}
							}
							catch (System.Exception ex)
							{
								// ignorieren, falls das Interface nicht implementiert ist
							}

							if (interplugInType != null && interplugInType.GUID == interfaceFilter.GUID)
							{
								types.Add(type);
							}
						}
					}
					catch (System.BadImageFormatException ex)
					{
						//Assemblies die .net nicht fähig sind zu laden
						//Falsches Format
					}
					catch (System.IO.FileNotFoundException ex)
					{
						// Fehlende Abhängigkeit, Datei überspringen
					}
					catch (System.IO.FileLoadException ex)
					{
						// Abhängigkeit nicht ladbar, Datei überspringen
					}
					catch (System.Reflection.ReflectionTypeLoadException ex)
					{
						// Typen nicht ladbar, Datei überspringen
					}
					catch (System.TypeLoadException ex)
					{
						// Typ nicht ladbar, Datei überspringen
					}
					catch (System.Exception ex)
					{
						// Any other failure unloads the temporary domain before rethrowing, so no
						// domain is left behind.
						AppDomain.Unload(a);
						throw;
					}
				}// for files
			}

			for (int i = 0; i < types.Count; i++)
			{
				Type t = (Type)types[i];
				// One Load per matching type, so an assembly with several matching types is
				// requested several times.
				AppDomain.CurrentDomain.Load(t.Assembly.FullName);
			}

			//Abladen der Domain um die vorherigen Instanzen zu entladen.
			AppDomain.Unload(a);
		}

		/// <summary>
		/// Any exception during creation is swallowed and null is returned.
		/// </summary>
		public object CreateInstance(Type type)
		{
			object instance = null;
			try
			{
				//  Type:				Load the New Type
				//  Assembly:		Instantiate the type through an assembly reference
				instance = type.Module.Assembly.CreateInstance(type.FullName);
			}
			catch
			{
			}
			return instance;
		}

	}
}
