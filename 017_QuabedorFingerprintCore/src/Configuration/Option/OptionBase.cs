/*
 * Gives every option a holder type it fits, a Contribution string that the option set scans for
 * port and feature keywords, and an info text. QueryExp supplies printer query text, and
 * subclasses interpret the reply in EvaluateQueryReply. OptionException reports misuse of holders.
 */
using System;
using System.Text;
using System.Reflection;

namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	public abstract class OptionBase : IOption, IDetectOption
	{
		public abstract string Name
		{
			get;
		}
		public abstract string Contribution
		{
			get;
		}
		public abstract System.Type GetOptionHolderType();
		
		private string _info = null;
		public OptionBase ()
		{
			_info = "No information available.";
		}
		public OptionBase (string info)
		{
			_info = info;
		}
		public virtual string Info
		{
			get
			{
				return _info;
			}
		}

		/// <summary>
		/// Builds a fresh instance of the runtime subclass through its parameterless constructor.
		/// Assembly.CreateInstance returns null if the type name is not found.
		/// </summary>
		public OptionBase CreateInstance()
		{
			return (OptionBase)this.GetType().Assembly.CreateInstance(this.GetType().FullName);
		}

		public virtual string QueryExp
		{
			get 
			{
				// Each line is one printer query ending in a carriage return. It prints a quoted
				// tag and then the queried value.
				StringBuilder queryExp = new StringBuilder(); 
				queryExp.Append("?\"!fw:\"+VERSION$(0)\r");
				queryExp.Append("?\"!mcsid:\";:RUN\"uname -a\"\r");
				queryExp.Append("?\"!model:\"+VERSION$(1)\r"); 
				queryExp.Append("?\"!printhead:\";sysvar(21);sysvar(22)\r");
				queryExp.Append("?\"!env:\":RUN\"getenv\"\r");
				queryExp.Append("?\"!devices:\":RUN\"lsdev\"\r");
				queryExp.Append("?\"!meminfo:\":RUN\"meminfo\"\r");
				queryExp.Append("?\"!partinfo:\":RUN\"partinfo\"\r");
				queryExp.Append("?\"!ifstat:\":RUN\"ifstat\"\r");
				return queryExp.ToString();
			}
		}

		public abstract int EvaluateQueryReply(string reply);
	}

	public class OptionException : ApplicationException 
	{	
		public OptionException() {}

		public OptionException(String message ) 
			: base(message) {}

		public OptionException(String message, Exception inner)
			: base(message, inner) {}
	
	}

}
