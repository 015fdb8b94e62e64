/*
 * Declares discovery event callback signatures for additional-info and device-found notifications,
 * and a parameterless delegate returning an object.
 */
using System;
using Quabedor.Communication.Discovery;

namespace Quabedor.Discovery
{
	#region Event Handlers

	public delegate void AddionalInfoHandler(Object sender, AdditionalInfoEventArgs e);
	public delegate void DeviceFoundHandler(Object sender, DeviceFoundEventArgs e);
	#endregion

	#region Delegates
	public delegate object GetTopOwnerDelegate();
	#endregion
}
