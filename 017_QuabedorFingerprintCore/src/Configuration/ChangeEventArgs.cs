/*
 * Carries which parameter, resource or option holder a change concerns; each constructor sets at
 * most one field, and the parameterless form, used by ResourceCol for Clear and batch ends, names
 * none.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration
{
	using Configuration.Parameter;
	using Configuration.Option;
	using Configuration.Resource;

	/// <summary>
	/// Summary description for ChangeEventArgs.
	/// </summary>
	public class ChangeEventArgs: EventArgs
	{
		public readonly IParameter		AffectedParameter			= null;
		public readonly IResource		AffectedResource			= null;
		public readonly IHolder			AffectedOptionHolder		= null;

		public ChangeEventArgs()
		{
		}
		public ChangeEventArgs(IParameter parameter)
		{
			AffectedParameter = parameter;
		}
		public ChangeEventArgs(IResource resource)
		{
			AffectedResource = resource;
		}
		public ChangeEventArgs(IHolder optionHolder)
		{
			AffectedOptionHolder = optionHolder;
		}
	}
}
