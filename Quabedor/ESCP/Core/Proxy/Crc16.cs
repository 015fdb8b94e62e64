using System;

namespace Quabedor.ESCP.Core.Proxy
{
	/// <summary>
	/// CRC-16 of the download frames (polynomial 0x8005 taken bit-reversed as 0xA001, initial value
	/// 0, no final xor). Printer.SendFile computes it over the two length bytes and the data and
	/// sends it low byte first.
	/// </summary>
	public class Crc16
	{
		private const ushort Polynomial = 0xA001;
		private readonly ushort[] _table = new ushort[256];

		public Crc16()
		{
			for (ushort i = 0; i < _table.Length; ++i)
			{
				ushort value = 0;
				ushort temp = i;
				for (byte j = 0; j < 8; ++j)
				{
					if (((value ^ temp) & 0x0001) != 0)
						value = (ushort)((value >> 1) ^ Polynomial);
					else
						value >>= 1;
					temp >>= 1;
				}
				_table[i] = value;
			}
		}

		public ushort ComputeChecksum(byte[] bytes)
		{
			ushort crc = 0;
			for (int i = 0; i < bytes.Length; ++i)
			{
				byte index = (byte)(crc ^ bytes[i]);
				crc = (ushort)((crc >> 8) ^ _table[index]);
			}
			return crc;
		}
	}
}
