/*
 * Declares an option with a name, contribution text, info and the holder type it needs.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Option
{

	public interface IOption
	{
		string	Name{get;}
		string	Contribution{get;}
		Type	GetOptionHolderType();
		string	Info{get;}
	}
}
