/*
 * Connection types and serial line settings, plus IConnectionInfo, which exposes only a
 * connection's CommType.
 */
using System;

namespace Quabedor.Shared
{
	public enum CommType
	{
		Undefined,
		Serial,
		Network,
		Disconnected,
		USB,
		Parallel
	}

	[Flags]
	public enum FlowControl
	{
		None = 0,
		Software = 1,
		Hardware = 2,
		/// <summary>
		/// Both equals 3, the two flags combined.
		/// </summary>
		Both = 1 | 2
	}
	public interface IConnectionInfo
	{
		CommType CommType
		{
			get;
		}
		string ToString();
	}

	public enum DataBits
	{
		Seven = 7,
		Eight = 8,
	}

	public enum Parity
	{
		None,
		Even,
		Odd,
		Mark,
		Space
	}

	public enum StopBits
	{
		One = 1,
		Two = 2,
	}
}
