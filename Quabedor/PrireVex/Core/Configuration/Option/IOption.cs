using System;

namespace Quabedor.PrireVex.Core.Configuration.Option
{
	/// <summary>
	/// The IOption represents an option, installed in an option holder, 
	/// on the printer.
	/// </summary>
	public interface IOption
	{
		string Name	{get;}
		string Contribution {get;} // e.g. RAM size
		System.Type GetOptionHolderType();
		string Info {get;}
	}
}
