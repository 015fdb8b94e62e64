namespace Quabedor.Shared
{
	/// <summary>
	/// Summary description for DisconnectedInfo.
	/// </summary>
	public class DisconnectedInfo : IConnectionInfo
	{
        /// <summary>
        /// Creates a disconnect connection.  This is not a valid connection, so
        /// it should be used when disconnecting from a device to set the device
        /// into a state that is recognized as not being connected.
        /// </summary>
		public DisconnectedInfo()
		{
		}

		/// <summary>
		/// Fixed display text for the no-link state. Unlike ParallelInfo, it has no trailing
		/// newline.
		/// </summary>
		public override string ToString()
		{
			return "Disconnected";
		}

		#region IConnectionInfo Members


		public CommType CommType
		{
			get
			{
				// Code can tell this placeholder from a real link by CommType alone.
				return CommType.Disconnected;
			}
		}

		#endregion
    }
}
