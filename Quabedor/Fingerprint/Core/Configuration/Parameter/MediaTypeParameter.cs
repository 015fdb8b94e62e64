/*
 * An enumerated parameter with five media choices. GetEnumType supplies the enum to
 * EnumeratedParameterBase, and GetPrinterValueArray supplies the five printer strings in matching
 * order. The default is held in a per-instance field and can be overwritten through DefaultValue.
 */
using System;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public class MediaTypeParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			MediaType_LABEL_WITH_GAPS,
			MediaType_TICKET_WITH_MARK,
			MediaType_TICKET_WITH_GAPS,
            MediaType_FIX_LENGTH_STRIP,
            MediaType_VAR_LENGTH_STRIP
		}

		/// <summary>
		/// Starts at 0, which is MediaType_LABEL_WITH_GAPS, and changes only through the
		/// DefaultValue setter on this instance.
		/// </summary>
		private int _defaultValue = 0;
		/// <summary>
		/// Five strings for five enum members, in the same order; adding a member to one list
		/// without the other breaks the pairing by position.
		/// </summary>
		private string[] _printerValues =
			{
			"LABEL (w GAPS)",
			"TICKET (w MARK)",
            "TICKET (w GAPS)",
            "FIX LENGTH STRIP",
            "VAR LENGTH STRIP"
			};

		public MediaTypeParameter()
		{
		}

		public MediaTypeParameter(int expression) : base(expression)
		{
		}

		public MediaTypeParameter(string expression) : base(expression)
		{
		}

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}

		protected override string[] GetPrinterValueArray()
		{
			return _printerValues;
		}

		public override int DefaultValue
		{
			get
			{
				return _defaultValue;
			}

			// The value is stored as given, with no check that it lies within the five enum
			// positions 0 to 4.
			set
			{
				_defaultValue = value;
			}
		}

		public override bool Protected
		{
			get
			{
				return false;
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static implicit operator string(MediaTypeParameter parameter)
		{
			return parameter.ToString();
		}
	} //MediaTypeParameter
} //Quabedor.Fingerprint.Core.Configuration.Parameter
