/*
 * Base for every tool: subclasses supply the name, text, description and enabled state, and may
 * replace the default icons. Each instance gets a fresh GUID string as its Id, which
 * ToolCollection uses as a key.
 */
using System;

namespace Quabedor
{
	public abstract class Tool
	{
		private string _id = System.Guid.NewGuid().ToString();

		protected Tool()
		{
		}

		public abstract string Description
		{
			get;
		}

		public abstract string Name
		{
			get;
		}

		public abstract string Text
		{
			get;
		}

		public abstract bool Enabled
		{
			get;
		}

		public virtual Shared.Icons Icons
		{
			get
			{
				return Shared.Icons.GetDefaultIcons();
			}
		}

		public string Id
		{
			get
			{
				return this._id;
			}
		}
	}
}
