using System;
using System.Text.RegularExpressions;
using Quabedor.Fensanor.IPL2700.Shared;

namespace Quabedor.Fensanor.IPL2700.Parameter
{
	/// <summary>
	/// Base for parameters holding one of a list of values. Value is the index into the enum of
	/// the derived class (GetEnumType) and into its printer value array (GetPrinterValueArray);
	/// the printer sees the string at that index.
	/// </summary>
	public abstract class EnumeratedBaseParameter : IntegerBaseParameter
	{
		/// <summary>
		/// Filled on first use by GetPresentationValueArray.
		/// </summary>
		private string[] _presentation = null;

		public EnumeratedBaseParameter() : base()
		{
		}

		public EnumeratedBaseParameter(int expression) : base(expression)
		{
		}

		public EnumeratedBaseParameter(string expression) : base()
		{
			FromString(expression);
		}

		protected abstract Type GetEnumType();
		protected abstract string[] GetPrinterValueArray();

		/// <summary>
		/// Display text of the values: printer values without digits get capitalised words
		/// ("OFF" becomes "Off"); values holding digits stay as they are.
		/// </summary>
		protected virtual string[] GetPresentationValueArray()
		{
			if (_presentation == null)
			{
				string[] printerValues = GetPrinterValueArray();
				string[] list = new string[printerValues.Length];
				for (int i = 0; i < printerValues.Length; i++)
				{
					string str = printerValues[i];
					if (Regex.IsMatch(str, "^[^0-9]+$"))
					{
						list[i] = Regex.Replace(str, @"[\w\(\)]{2,}", new MatchEvaluator(this.CapText));
					}
					else
					{
						list[i] = str;
					}
				}
				_presentation = list;
			}
			return _presentation;
		}

		private string CapText(Match m)
		{
			string x = m.ToString();
			if (Char.IsLetter(x[0]))
			{
				return Char.ToUpper(x[0]) + x.Substring(1).ToLower();
			}
			return x.ToLower();
		}

		/// <summary>
		/// The range is the index range of the printer value array.
		/// </summary>
		public override int MinValue
		{
			get { return GetPrinterValueArray().GetLowerBound(0); }
			set { base.MinValue = value; }
		}

		public override int MaxValue
		{
			get { return GetPrinterValueArray().GetUpperBound(0); }
			set { base.MaxValue = value; }
		}

		/// <summary>
		/// Default to the first value
		/// </summary>
		public override int DefaultValue
		{
			get { return 0; }
		}

		/// <summary>
		/// The printer value of the current index
		/// </summary>
		public override string ToString()
		{
			return this.GetPrinterValueArray()[this.Value];
		}

		/// <summary>
		/// The printer spelling is matched first, ignoring case; the display text next, matching
		/// case. An unknown value throws ArgumentOutOfRangeException. An empty value (ParameterParser's
		/// patterns take "KEY=" with nothing after it) leaves the value as it is.
		/// </summary>
		public override void FromString(string printerValue)
		{
			if (printerValue == "") return;
			int index = GetIndex(this.GetPrinterValueArray(), printerValue, false);
			if (index == -1)
			{
				index = GetIndex(this.GetPresentationValues(), printerValue, true);
			}
			this.Value = index;
		}

		public override string Description
		{
			get
			{
				return String.Format("This property requires a listed value:\n{0} ", String.Join(", ", this.GetPresentationValues()));
			}
		}

		public string[] GetEnumNames()
		{
			return Enum.GetNames(GetEnumType());
		}

		/// <summary>
		/// The position of the name within the enum, counted up from MinValue, or -1 when the
		/// name is absent.
		/// </summary>
		public int GetEnumValue(string enumMemberName)
		{
			string[] names = this.GetEnumNames();
			int value = this.MinValue;
			int rval = -1;
			foreach (string memberName in names)
			{
				if (memberName.CompareTo(enumMemberName) == 0)
				{
					rval = value;
					break;
				}
				value++;
			}
			return rval;
		}

		public string[] GetPrinterValues()
		{
			return GetPrinterValueArray();
		}

		public string[] GetPresentationValues()
		{
			return GetPresentationValueArray();
		}

		public int GetIndex(string[] strArray, string strExpression, bool matchCase)
		{
			if (strExpression == null) return -1;
			for (int i = 0; i < strArray.Length; i++)
			{
				if (matchCase ? strArray[i].Equals(strExpression)
					: strArray[i].ToUpper().Equals(strExpression.Trim().ToUpper()))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// A string is valid if it is a printer or display value; an int if it is a valid index.
		/// </summary>
		public override bool IsValid(object obj)
		{
			int value = -1;
			if (obj is string)
			{
				value = this.GetIndex(this.GetPrinterValueArray(), (string)obj, false);
				if (value == -1)
				{
					value = this.GetIndex(this.GetPresentationValues(), (string)obj, true);
				}
			}
			if (obj is int)
			{
				value = (int)obj;
			}
			return base.IsValid(value);
		}
	}
}
