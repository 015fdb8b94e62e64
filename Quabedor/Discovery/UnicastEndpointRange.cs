/*
 * Expands a start and end address, held as raw strings, into individual UnicastEndpoint objects
 * that each copy the range's read community, write community and port from the base class. The
 * constructors only store values, chaining so that each overload sets one more base property, and
 * no parsing happens until ToArray. ToArray picks IPv4 or other handling from the start address's
 * family, lists addresses inclusively, and returns an empty array when the bounds fall outside the
 * shapes it handles.
 */
using System;
using System.Collections;
using System.Net.Sockets;

namespace Quabedor.Discovery
{
	public class UnicastEndpointRange : UnicastEndpoint
	{
		#region Variables
		/// <summary>
		/// Kept as unparsed text, so a malformed value surfaces only when ToArray calls
		/// IPAddress.Parse, which throws FormatException.
		/// </summary>
		private string _startAddress = "";
		private string _endAddress = "";
		#endregion
		#region Constructors
		private UnicastEndpointRange(){}
		public UnicastEndpointRange(string startAddress, string endAddress)
			:this()
		{
			this._startAddress = startAddress;
			this._endAddress = endAddress;
		}
		public UnicastEndpointRange(string startAddress, string endAddress, string readCommunity)
			:this(startAddress, endAddress)
		{
			base.ReadCommunity = readCommunity;
		}
		public UnicastEndpointRange(string startAddress, string endAddress, string readCommunity, string writeCommunity)
			:this(startAddress, endAddress, readCommunity)
		{
			base.WriteCommunity = writeCommunity;
		}
		public UnicastEndpointRange(string startAddress, string endAddress, string readCommunity, string writeCommunity, int port)
			:this(startAddress, endAddress, readCommunity, writeCommunity)
		{
			base.Port = port;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Returns every endpoint between the two bounds, both ends included, or an empty array
		/// when the start exceeds the end or the bounds differ beyond the part that may vary.
		/// </summary>
		public UnicastEndpoint[] ToArray()
		{
			// Only the start address's family decides which branch runs.
			if(System.Net.IPAddress.Parse(this._startAddress).AddressFamily == AddressFamily.InterNetwork)
			{
				byte[] start = System.Net.IPAddress.Parse(this._startAddress).GetAddressBytes();
				byte[] end = System.Net.IPAddress.Parse(this._endAddress).GetAddressBytes();

				//if first 3 bytes are the same
				if(start[0] == end[0] && start[1] == end[1] && start[2] == end[2]
					&& start[3] <= end[3])
				{
					ArrayList list = new ArrayList();
					string firstThree = start[0].ToString() + "." + start[1].ToString() + "." + start[2].ToString() + ".";
					for(int i=start[3];i<=end[3];++i)
					{
						list.Add(new UnicastEndpoint(firstThree + i.ToString(), this.ReadCommunity, this.WriteCommunity, this.Port));
					}
					return (UnicastEndpoint[])list.ToArray(typeof(UnicastEndpoint));
				}
				else if(start[0] == end[0] && start[1] == end[1] && start[2] < end[2])
				{
					ArrayList list = new ArrayList();
					string firstTwo = start[0].ToString() + "." + start[1].ToString() + ".";
					for(int i=start[2];i<=end[2];i++)
					{
						if(i == start[2])
						{
							for(int j=start[3];j<=255;++j)
							{
								list.Add(new UnicastEndpoint(firstTwo + i + "." + j, this.ReadCommunity, this.WriteCommunity, this.Port));
							}
						}
						else if(i > start[2] && i < end[2])
						{
							for(int j=0;j<=255;++j)
							{
								list.Add(new UnicastEndpoint(firstTwo + i + "." + j, this.ReadCommunity, this.WriteCommunity, this.Port));
							}
						}
						else
						{
							for(int j=0; j<=end[3];++j)
							{
								list.Add(new UnicastEndpoint(firstTwo + i + "." + j, this.ReadCommunity, this.WriteCommunity, this.Port));
							}
						}
					}
					return (UnicastEndpoint[])list.ToArray(typeof(UnicastEndpoint));
				}
				else
				{
					// Reached when the first two octets differ or the end precedes the start.
					return new UnicastEndpoint[0];
				}
			}
			else
			{
				// Splits each address into a prefix and a trailing hex value: with fewer than
				// three characters after the last colon, one digit is taken if it stands alone
				// after a colon, otherwise two, and longer final groups also use their last two
				// characters.
				string a = "";
				string b = "";
				int ai = 0;
				int bi = 0;

				if(this._startAddress.Length < this._startAddress.LastIndexOf(":")+4)
				{
					if(this._startAddress[this._startAddress.Length-2] == ':')
					{
						ai = Int32.Parse(
							this._startAddress[this._startAddress.Length-1].ToString(),
							System.Globalization.NumberStyles.HexNumber);
						a = this._startAddress.Substring(0, this._startAddress.Length-1);
					}
					else
					{
						ai = Int32.Parse(
							this._startAddress.Substring(this._startAddress.Length-2), 
							System.Globalization.NumberStyles.HexNumber);
						a = this._startAddress.Substring(0, this._startAddress.Length-2);
					}
				}
				else
				{
					a = this._startAddress.Substring(0, this._startAddress.Length-2);
					ai = Int32.Parse(
						this._startAddress.Substring(this._startAddress.Length-2), 
						System.Globalization.NumberStyles.HexNumber);
				}

				if(this._endAddress.Length < this._endAddress.LastIndexOf(":")+4)
				{
					if(this._endAddress[this._endAddress.Length-2] == ':')
					{
						bi = Int32.Parse(
							this._endAddress[this._endAddress.Length-1].ToString(),
							System.Globalization.NumberStyles.HexNumber);
						b = this._endAddress.Substring(0, this._endAddress.Length-1);
					}
					else
					{
						bi = Int32.Parse(
							this._endAddress.Substring(this._endAddress.Length-2), 
							System.Globalization.NumberStyles.HexNumber);
						b = this._endAddress.Substring(0, this._endAddress.Length-2);
					}
				}
				else
				{
					b = this._endAddress.Substring(0, this._endAddress.Length-2);
					bi = Int32.Parse(
						this._endAddress.Substring(this._endAddress.Length-2), 
						System.Globalization.NumberStyles.HexNumber);
				}

				// Only the trailing value may vary: for example fe80::1:10 to fe80::1:1f has the
				// prefix fe80::1: and values 16 to 31, so sixteen endpoints, while differing
				// prefixes or a start above the end give an empty array.
				if(a == b)
				{
					if(ai == bi)
					{
						// Equal bounds return the start string unchanged rather than a reformatted
						// one.
						return new UnicastEndpoint[]{new UnicastEndpoint(this._startAddress, this.ReadCommunity, this.WriteCommunity, this.Port)};
					}
					if(ai < bi)
					{
						ArrayList list = new ArrayList();
						// Hex formatting is lowercase, so "fe80::a" to "fe80::c" gives ::a, ::b, ::c;
						// it is padded to two digits when the prefix does not end with a colon.
						for(int i=ai;i<=bi;i++)
						{
							list.Add(new UnicastEndpoint(a + i.ToString(a.EndsWith(":") ? "x" : "x2"), this.ReadCommunity, this.WriteCommunity, this.Port));
						}
						
						return (UnicastEndpoint[])list.ToArray(typeof(UnicastEndpoint));
					}
				}			
				return new UnicastEndpoint[0];
			}
		}
		#endregion
	}
}
