/*
 * A tool that removes one device node through a handler supplied by the caller, then disposes the
 * node's device and the node itself. Its Text comes from the localized MainPage_Menu_Remove
 * string.
 */
using Quabedor.DeviceSystem;

namespace Quabedor
{
	public class DeviceRemovalTool : Tool
	{
		public delegate void DeviceRemovalHandler(DeviceNode device);
		private DeviceNode _device;
		private DeviceRemovalHandler _remove;
		
		private string _name="";
		private string _text="";
		private string _description="";
		private bool _enabled=true;

		public DeviceRemovalTool(string name, string text, string description, DeviceRemovalHandler remove, DeviceNode device)
		{
			this._name=name;
			this._text=text;
			this._description=description;
			this._remove=remove;
			this._device=device;
		}

		public void Invoke()
		{
			// The handler runs first, while the node and its device are still live. After Invoke
			// both are disposed and must not be used again.
			this._remove(this._device);

			// A node without a device skips this step, but the node itself is still disposed.
			if (this._device.Device != null)
			{
				this._device.Device.Dispose();
			}

			this._device.Dispose();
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
				return Shared.AppCfg.Globals.GetString("MainPage_Menu_Remove");
			}
		}
	}
}
