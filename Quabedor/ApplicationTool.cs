/*
 * Wraps an ITool and forwards every display property to it unchanged. ToolInvoke calls the inner
 * tool's Execute delegate with this wrapper, not with the incoming sender, so the inner tool
 * receives the Tool it was wrapped in.
 */
using System.Windows.Forms;
using Quabedor.Shared;

namespace Quabedor
{
	public class ApplicationTool : Tool
	{
		public delegate void ToolExecute(object sender,IWin32Window owner);

		private ITool _innerTool;

		public ApplicationTool(ITool innerTool)
		{
			this._innerTool=innerTool;
		}

		public void ToolInvoke(object sender)
		{
			this._innerTool.Execute.Invoke(this);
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
