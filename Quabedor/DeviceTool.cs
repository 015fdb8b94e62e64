/*
 * Wraps an ITool for a device and forwards every display property unchanged. ToolInvoke passes the
 * caller's sender straight to the inner tool's Execute, and any exception from it reaches the
 * caller.
 */
using System;

namespace Quabedor
{
	public class DeviceTool : Tool
	{
		public delegate void ToolExecute(object sender);

		/// <summary>
		/// Supplies both the behaviour and the display values; the wrapper adds only its own Tool
		/// Id.
		/// </summary>
		private Shared.ITool _innerTool;

		public DeviceTool(Shared.ITool innerTool)
		{
			this._innerTool=innerTool;
		}

		public void ToolInvoke(object sender)
		{
            try
            {
                this._innerTool.Execute(sender);
            }
            catch (Exception) { throw; }
		}

		public override string Description
		{
			get
			{
				return this._innerTool.Description;
			}
		}

		public override bool Enabled
		{
			get
			{
				return this._innerTool.Enabled;
			}
		}

		public override string Name
		{
			get
			{
				return this._innerTool.Name;
			}
		}

		public override Shared.Icons Icons
		{
			get
			{
				return this._innerTool.Icons;
			}
		}
		

		public override string Text
		{
			get
			{
				return this._innerTool.Text;
			}
		}
	}
}
