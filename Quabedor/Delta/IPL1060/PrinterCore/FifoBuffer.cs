// Joined from 038_QuabedorTALRETORIPL1000/src/PrinterCore/FifoBuffer.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
// Joined from 068_QuabedorFensanorIPL2770/src/PrinterCore/FifoBuffer.cs (Quabedor.Fensanor.IPL2770) for the callers of this family.
using System.Text;

namespace Quabedor.Delta.IPL1060.PrinterCore
{
	/// <summary>
	/// A string buffer read and trimmed from the front; all indexes are relative to the current
	/// start.
	/// </summary>
	internal class FifoBuffer
	{
		private StringBuilder _buffer;

		public FifoBuffer()
		{
			_buffer = new StringBuilder();
		}

		public int Length
		{
			get {return _buffer.Length;}
		}

		public void Append(string data)
		{
			_buffer.EnsureCapacity(_buffer.Length + data.Length);
			_buffer.Append(data);
		}

		public void Remove(int length)
		{
			_buffer.Remove(0, length);
		}

		public void RemoveAll()
		{
			_buffer.Remove(0, _buffer.Length);
		}

		public char this[int index]
		{
			get{return _buffer[index];}
			set {_buffer[index] = value;}
		}

		/// <summary>
		/// Hides object.ToString with new, so the overload is chosen by the static type.
		/// </summary>
		public new string ToString()
		{
			return _buffer.ToString();
		}

		public string ToString(int length)
		{
			return _buffer.ToString(0, length);
		}

		public string ToString(int startIndex, int length)
		{
			return _buffer.ToString(startIndex, length);
		}

		public void MoveTo(FifoBuffer sourceBuffer, int length)
		{
			_buffer.Append(sourceBuffer.ToString(length));
			sourceBuffer.Remove(length);
		}

		public int FindChar(int firstIndex, int lastIndex, char singleChar)
		{
			for (int i = firstIndex; i <= lastIndex; i++)
			{
				if (_buffer[i] == singleChar)
				{
					return i;
				}
			}
			return -1;
		}

		public int FindChar(int firstIndex, char singleChar)
		{
			return FindChar(firstIndex, _buffer.Length - 1, singleChar);
		}

		/// <summary>
		/// Returns the first index at or after firstIndex where chars fully matches and ends no
		/// later than lastIndex, or -1; a start beyond the end yields -1 rather than throwing.
		/// </summary>
		public int FindString(int firstIndex, int lastIndex, string chars)
		{
			char[] character = chars.ToCharArray();

			for (int i = firstIndex; i <= lastIndex - character.Length + 1; i++)
			{
				for (int j = 0; j < character.Length; j++)
				{
					if (_buffer[i + j] != character[j])
					{
						break;
					}
					else if (j == character.Length - 1)
					{
						return i;
					}
				}
			}
			return -1;
		}

		public int FindString(int firstIndex, string chars)
		{
			return FindString(firstIndex, _buffer.Length - 1, chars);
		}
	}
}
