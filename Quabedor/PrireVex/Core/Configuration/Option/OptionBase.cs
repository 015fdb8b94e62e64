/*
 * Common base for installable options: it stores an info text and creates fresh instances of the
 * concrete type, while holder type, name, contribution text and query-reply evaluation come from
 * subclasses.
 */
using System;
using System.Reflection;
using System.Text;

namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// Base class for installable options.
	/// </summary>
	public abstract class OptionBase : IOption,IDetectOption 
	{
		private string _info;
		public virtual string Info{
			get{ return _info;}
		}

		public OptionBase() {
			this._info="No information available.";
		}

		public OptionBase(string info) {
			this._info=info;
		}

		/// <summary>
		/// Creates a new object of the same concrete type through the assembly that defines it,
		/// which needs a public parameterless constructor.
		/// </summary>
		public OptionBase CreateInstance() {
			return (OptionBase)this.GetType().Assembly.CreateInstance(this.GetType().FullName);
		}

		public abstract System.Type GetOptionHolderType();
		
		public abstract string Name{
			get;
		}

		public abstract string Contribution{
			get;
		}

		/// <summary>
		/// The default query is a fixed series of lines, each ending in a carriage return, built
		/// anew but identical on every call; subclasses may override it.
		/// </summary>
		public virtual string QueryExp {
			get {
				StringBuilder strRes=new StringBuilder();
				strRes.Append("?\"!fw:\"+VERSION$(0)\r");
				strRes.Append("?\"!mcsid:\";:RUN\"uname -a\"\r");
				strRes.Append("?\"!model:\"+VERSION$(1)\r");
				strRes.Append("?\"!printhead:\";sysvar(21);sysvar(22)\r");
				strRes.Append("?\"!env:\":RUN\"getenv\"\r");
				strRes.Append("?\"!devices:\":RUN\"lsdev\"\r");
				strRes.Append("?\"!meminfo:\":RUN\"meminfo\"\r");
				strRes.Append("?\"!partinfo:\":RUN\"partinfo\"\r");
				strRes.Append("?\"!ifstat:\":RUN\"ifstat\"\r");
				return (strRes.ToString());
			}
		}
    public abstract int EvaluateQueryReply(string reply);

		public virtual bool Browsable {
			get {
				return true;
			}
		}
	}
}
