/*
 * A tool that starts a refresh through a parameterless handler without waiting for it. Invoke
 * queues the handler with the delegate's BeginInvoke, so the handler runs on a thread-pool thread
 * and Invoke returns at once. The callback does nothing when the handler finishes.
 */
using System;
using Quabedor.DeviceSystem;

namespace Quabedor.Tools
{
	public class FakeRefreshTool : Tool
	{
		public delegate void DeviceFakeRefreshHandler(); 
		private DeviceFakeRefreshHandler _refresh;
		
		private string _name="";
		private string _text="";
		private string _description="";
		private bool _enabled=true;

		public FakeRefreshTool(string name, string text, string description, DeviceFakeRefreshHandler refresh)
		{
			this._name=name;
			this._text=text;
			this._description=description;
			this._refresh=refresh;
		}

		public void Invoke()
		{
			// Because the handler runs off the UI thread, any work on Windows Forms controls must
			// be marshalled back to the UI thread by the handler.
			this._refresh.BeginInvoke(new AsyncCallback(this.InvokeCallback), null);
		}

		public void InvokeCallback(IAsyncResult ar)
		{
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
