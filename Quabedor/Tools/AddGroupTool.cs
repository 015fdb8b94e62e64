/*
 * A tool that adds a group by passing the parent group node and the new name to the handler given
 * at construction. Its name, text and description are fixed at construction, it is always enabled,
 * and it uses the default icons.
 */
using Quabedor.DeviceSystem;

namespace Quabedor.Tools
{
	public class AddGroupTool : Tool
	{
		public delegate void AddGroupHandler(DeviceGroupNode parent, string name);
		private AddGroupHandler _addGroup;
		
		private string _name="";
		private string _text="";
		private string _description="";
		private bool _enabled=true;

		public AddGroupTool(string name,string text,string description,AddGroupHandler addGroup)
		{
			this._name=name;
			this._text=text;
			this._description=description;
			this._addGroup=addGroup;
		}

		public void Invoke(DeviceGroupNode parent, string name)
		{
			// No checks are made here; an empty or duplicate name is left to the handler.
			this._addGroup(parent,name);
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
