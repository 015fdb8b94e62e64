/*
 * Subscribes handlers to the current AppDomain's assembly-load, assembly-resolve and type-resolve
 * events when an instance is constructed. The load handler does nothing, and both resolvers return
 * null, so the runtime treats each request as unresolved by them.
 */
using System;
using System.Reflection;


namespace Quabedor
{

	public class ApplicationLoader
	{
		public ApplicationLoader()
		{
			// These are process-wide events, so each new instance adds another set of handlers.
			AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(CurrentDomain_AssemblyLoad);
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
			AppDomain.CurrentDomain.TypeResolve += new ResolveEventHandler(CurrentDomain_TypeResolve);
		}

		private void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
		{
		}



		private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			return null;
		}

		private Assembly CurrentDomain_TypeResolve(object sender, ResolveEventArgs args)
		{

			return null;
		}
	}

}
