/*
 * Connection info meaning no connection: it reports CommType.Disconnected and prints as
 * "Disconnected".
 */
namespace Quabedor.Shared
{
	public class DisconnectedInfo : IConnectionInfo
	{
		public DisconnectedInfo()
		{

		}
		
		public override string ToString()
		{
			return "Disconnected";
		}

		public CommType CommType
		{
			get
			{
				return CommType.Disconnected;
			}
		}

	}
}
