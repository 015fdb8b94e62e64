/*
 * Subscribes to the current AppDomain's assembly-load, assembly-resolve and type-resolve events
 * when constructed. The load handler does nothing, and both resolve handlers return null, which
 * tells the runtime that no assembly was supplied.
 */
namespace Quabedor
{
	using System;
	using System.Reflection;

	public class ApplicationLoader
	{
		public ApplicationLoader()
		{
			AppDomain.CurrentDomain.AssemblyLoad += new AssemblyLoadEventHandler(this.CurrentDomain_AssemblyLoad);
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(this.CurrentDomain_AssemblyResolve);
			AppDomain.CurrentDomain.TypeResolve += new ResolveEventHandler(this.CurrentDomain_TypeResolve);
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
