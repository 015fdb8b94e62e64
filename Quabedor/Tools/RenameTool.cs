/*
 * A tool that hands a rename request for a DeviceNodeBase node, together with the caller's sender,
 * to the handler supplied at construction. It keeps the name, text and description it was built
 * with, is always enabled, and shows the default icons.
 */
using Quabedor.DeviceSystem;

namespace Quabedor.Tools
{
	public class RenameTool : Tool
	{
		public delegate void RenameHandler(object sender, DeviceNodeBase node);
		private RenameHandler _rename;
		
		private string _name="";
		private string _text="";
		private string _description="";
		private bool _enabled=true;

		public RenameTool(string name,string text,string description,RenameHandler rename)
		{
			this._name=name;
			this._text=text;
			this._description=description;
			this._rename=rename;
		}

		public void Invoke(object sender,DeviceNodeBase node)
		{
			this._rename(sender,node);
		}

		public override string Description
		{
			get
			{
				return this._description;
			}
		}

		public override bool Enabled
		{
			get
			{
				return this._enabled;
			}
		}

		public override Shared.Icons Icons
		{
			get
			{
				return base.Icons;
			}
		}

		public override string Name
		{
			get
			{
				return this._name;
			}
		}

		public override string Text
		{
			get
			{
				return this._text;
			}
		}
	}
}
