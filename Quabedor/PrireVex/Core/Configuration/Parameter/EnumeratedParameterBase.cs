using System;
using System.Text.RegularExpressions;

namespace Quabedor.PrireVex.Core.Configuration.Parameter
{	
	public abstract partial class EnumeratedParameterBase : IntegerParameterBase		
	{
		/// <summary>
		/// Filled on first use by GetPresentationValueArray and kept for the life of the instance.
		/// </summary>
		private string[] _presentation = null;
		
		/// <summary>
		/// Every constructor checks the printer value array against the enum before any value is
		/// set, so a mismatched subclass fails at construction.
		/// </summary>
		public EnumeratedParameterBase() : base()
		{
			ValidateArray();
		}

		public EnumeratedParameterBase(int expression) : base(expression)
		{
			ValidateArray();
		}

		public EnumeratedParameterBase(enumedValueList expression) : base((int)expression)
		{
			ValidateArray();		
		}

		/// <summary>
		/// The array check runs before FromString so that a bad subclass throws before the text
		/// lookup.
		/// </summary>
		public EnumeratedParameterBase(string expression) : base()
		{
			ValidateArray();
			FromString(expression);		
		}

		protected abstract Type GetEnumType();
		protected abstract string[] GetPrinterValueArray();
		/// <summary>
		/// Derives display text from the printer values, once per instance. Values with no digit
		/// get capitalised words, so "Factory Default" stays as it is and "OFF" becomes "Off".
		/// Values holding any digit are kept unchanged.
		/// </summary>
		protected virtual string[] GetPresentationValueArray()
		{
			if (_presentation == null)
			{
				System.Collections.ArrayList newList = new System.Collections.ArrayList();
				string text;
				foreach (string str in GetPrinterValueArray())
				{
					if (Regex.IsMatch(str, "^[^0-9]+$"))
					{
						// Only runs of two or more word characters or brackets are recased; single
						// letters and separators stay as they are.
						text = Regex.Replace(str, @"[\w\(\)]{2,}", new MatchEvaluator(this.CapText));
						newList.Add(text);
					}
					else
					{
						newList.Add(str);
					}
				}
				_presentation = (string[])newList.ToArray(typeof(string));
			}
			return _presentation;
		}

		private string CapText(Match m)
		{
			string x = m.ToString();
			if (Char.IsLetter(x[0]))
			{
				return Char.ToUpper(x[0]) + x.Substring(1, x.Length - 1).ToLower();
			}
			else
			{
				return x.ToLower();
			}
		}

		/// <summary>
		/// The range comes from the enum's name count, so the enum members must run 0, 1, 2 and so
		/// on with no gaps. Three names give 0 to 2.
		/// </summary>
		public sealed override int MinValue
		{
			get
			{
				return Enum.GetNames(GetEnumType()).GetLowerBound(0);
			}
			set
			{
				base.MinValue = value;
			}
		}

		public sealed override int MaxValue
		{
			get
			{
				return Enum.GetNames(GetEnumType()).GetUpperBound(0);
			}
			set
			{
				base.MaxValue = value;
			}

		}
    
		public override int DefaultValue
		{
			get
			{
				// Default to first value
				return 0;
			}
		}

		/// <summary>
		/// Value is used as an index into the printer array, so it has to stay within
		/// MinValue..MaxValue.
		/// </summary>
		public override string ToString()
		{
			return this.GetPrinterValueArray()[this.Value];
		}

		/// <summary>
		/// The printer spelling is matched first and ignores case; the display text is tried next
		/// and must match case exactly. When both fail, index -1 goes to Value.
		/// </summary>
		public override void FromString(string printerValue)
		{
			int index = GetIndex(this.GetPrinterValueArray(), printerValue, /* match case */ false);

			if (index == -1)
			{
				index = GetIndex(this.GetPresentationValues(), printerValue, /* match case */ true);
			}

			this.Value = index;
		}

		public virtual void FromString(int printerValue)
		{
			base.FromString(printerValue.ToString());
		}

		public override string Description
		{
			get
			{
				return String.Format("This property requires a listed value:\n{0} ", String.Join(", ", this.GetEnumNames()));
			}
		}

		public string[] GetEnumNames()
		{
			return Enum.GetNames(GetEnumType());
		}

		public int[] GetEnumValues()
		{
			return (int[])Enum.GetValues(GetEnumType());
		}

		/// <summary>
		/// Returns the position of the name within the enum, counted up from MinValue, or -1 when
		/// the name is absent. The comparison is culture-sensitive.
		/// </summary>
		public int GetEnumValue(string enumMemberName)
		{
			string[] names = this.GetEnumNames();
			int value = this.MinValue;
			int rval = -1;
			foreach(string memberName in names)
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
			int rVal = -1;
			for (int i = 0; i < strArray.Length; i++)
			{
				if (!matchCase)
				{
					if (strArray[i].ToUpper().Equals(strExpression.ToUpper()))
					{
						rVal = i;
						break;
					}
				}
				else
				{
					if (strArray[i].Equals(strExpression))
					{
						rVal = i;
						break;
					}
				}
			}
			return rVal;
		}

		public int GetIndex(string[] strArray, string strExpression)
		{
			return GetIndex(strArray, strExpression, true);
		}				

		/// <summary>
		/// A string is turned into an index by the same lookup as FromString. Any other type stays
		/// -1.
		/// </summary>
		public override bool IsValid(object obj)
		{
			int value = -1;
			if (obj is string)
			{
				value = this.GetIndex(this.GetPrinterValueArray(), (string)obj, /* match case */ false);
				if (value == -1)
				{
					value = this.GetIndex(this.GetPresentationValues(), (string)obj, /* match case */ true);
				}
			}
			if (obj is int)
			{
				value = (int)obj;
			}
			return base.IsValid(value);
		}

		/// <summary>
		/// Printer values and enum names must have the same count; otherwise construction throws.
		/// </summary>
		private void ValidateArray()
		{
			string[] values = GetPrinterValueArray();
			if (values.GetLowerBound(0) != this.MinValue || values.GetUpperBound(0) != this.MaxValue)
			{
				throw new ApplicationException("Mismatching data between enumeration and internal string array.");
			}								
		}
        
	}
}
