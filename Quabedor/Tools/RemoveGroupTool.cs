/*
 * A tool that removes a group by passing the group node to the handler supplied at construction;
 * what happens to the group's contents is up to that handler. Its name, text and description are
 * set once, it is always enabled, and it uses the default icons.
 */
using Quabedor.DeviceSystem;

namespace Quabedor.Tools
{
	public class RemoveGroupTool : Tool
	{
		public delegate void RemoveGroupHandler(DeviceGroupNode group);
		private RemoveGroupHandler _removeGroup;
		
		private string _name="";
		private string _text="";
		private string _description="";
		private bool _enabled=true;

		public RemoveGroupTool(string name,string text,string description,RemoveGroupHandler removeGroup)
		{
			this._name=name;
			this._text=text;
			this._description=description;
			this._removeGroup=removeGroup;
		}

		public void Invoke(DeviceGroupNode group)
		{
			this._removeGroup(group);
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
