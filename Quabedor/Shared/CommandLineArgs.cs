/*
 * Holds one command-line argument in a process-wide static field; instances carry nothing.
 */
using System;

namespace Quabedor.Shared
{
	public class CommandLineArgs
	{
		static public String CommandLineArg ;
		public CommandLineArgs()
		{
		}
	}
}
