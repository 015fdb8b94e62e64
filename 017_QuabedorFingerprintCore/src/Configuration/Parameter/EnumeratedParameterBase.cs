/*
 * An enumerated parameter stores an index into a subclass's enum, and the number of enum members
 * fixes the range at 0 to n-1. Each index maps by position to a printer string, and a display
 * string is derived from it and cached on first use. Text is accepted as a printer string ignoring
 * case, or as a display string matching exactly, and is turned into the index. ToString returns
 * the printer string. Every constructor checks that there is one printer string per enum name and
 * throws otherwise.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter {
	/// <summary>
	/// Handles parameters, that stores Integer values in the
	/// range of an enclosed enum.
	/// </summary>
	/// <remarks>Valid values as well as mapping can be obtained through this types
	/// inclosed enum. The default value is 0.
	/// </remarks>
	public abstract partial class EnumeratedParameterBase : IntegerParameterBase
	{
		/// <summary>
		/// When overridden, this method must return the inner enum identifier (returnd by the
		/// *typeof() operator.
		/// </summary>
		/// <returns>An enum type</returns>
		protected abstract Type GetEnumType();
		/// <summary>
		/// When overridden, this method must return a string array with printer string
		/// expressions corresponding to each enumerated value, in the correct order.
		/// </summary>
		/// <returns>A zero indexed string array</returns>
		protected abstract string[] GetPrinterValueArray();

		/// <summary>
		/// Filled on the first call to GetPresentationValueArray and never refreshed.
		/// </summary>
		private string[] _presentation = null;

		/// <summary>
		///The default constructor.
		/// </summary>
		public EnumeratedParameterBase()
		{
			ValidateArray();
		}

		/// <summary>
		///Constructor allowing an initial setting passed as an int.
		/// </summary>
		/// <param name="expression">The int value of the parameter</param>
		public EnumeratedParameterBase(int expression)
			:base (expression)
		{
			// The base constructor has already checked the number against the enum range before
			// the array check runs.
			ValidateArray();
		}

		/// <summary>
		///Constructor allowing an initial setting passed as an enum.
		/// </summary>
		/// <param name="expression">The int value (enumvalue) of the parameter</param>
		public EnumeratedParameterBase(enumedValueList expression)
			:base ((int)expression)
		{
			ValidateArray();
		}

		/// <summary>
		///Constructor allowing an initial setting passed as a string.
		/// </summary>
		/// <param name="expression">The printer value of the parameter</param>
		/// <exception cref="System.ArgumentOutOfRangeException">Throw if the string value of the
		/// "expression" is invalid or outside the enumerated value range.</exception>
		public EnumeratedParameterBase(string expression)
		{
			// The base default constructor has set the default first; the array is checked before
			// the text is parsed.
			ValidateArray();
			this.FromString(expression);
		}

		protected virtual string[] GetPresentationValueArray()
		{
			if (_presentation == null)
			{
				ArrayList presentationList = new ArrayList();
				string lChar;

				foreach (string printerValue in GetPrinterValueArray())
				{
					// Only values without digits are reformatted; a value such as "9600" is kept
					// as it is.
					if (Regex.IsMatch(printerValue, @"^[^0-9]+$"))
					{
						// Each run of two or more word characters or parentheses is recased by
						// CapText; e.g. "INSTALL NEW" becomes "Install New".
						lChar = Regex.Replace(printerValue, @"[\w\(\)]{2,}", new MatchEvaluator(CapText));
						presentationList.Add(lChar);
						
					}
					else
					{
						presentationList.Add(printerValue);
					}
				}

				_presentation = (string[])presentationList.ToArray(typeof(string));
			}

			return _presentation;
		}

		private string CapText(Match m)
		{
			string word = m.ToString();
			if (Char.IsLetter(word[0]))
			{
				// A run starting with a letter gets an upper first letter and the rest lowered.
				// Any other run is lowered whole, e.g. "(ON)" becomes "(on)".
				return Char.ToUpper(word[0]) + word.Substring(1, word.Length - 1).ToLower();
			}
			else
			{
				return word.ToLower();
			}
		}

		/// <summary>
		///Implements the abstract property minvalue.
		/// </summary>
		/// <value>The label min integer value as an Int32</value>
		public sealed override int MinValue
		{
			// Uses only the count of enum names, e.g. four names give 0 to 3, so enum members must
			// be numbered from 0 without gaps.
			get {return Enum.GetNames(GetEnumType()).GetLowerBound(0);}
		}

		/// <summary>
		///Implements the abstract property maxValue.
		/// </summary>
		/// <value>The label max integer value as an Int32</value>
		public sealed override int MaxValue
		{
			get {return Enum.GetNames(GetEnumType()).GetUpperBound(0);}
		}


		/// <summary>
		///Implements the abstract property DefaultValue.
		/// </summary>
		/// <value>The parameter default value, which is the first listed
		/// item (0)</value>
		public override int DefaultValue
		{
			get{return 0;}
		}

		/// <summary>
		///Implements the method ToString().
		/// </summary>
		/// <returns>The printer value of the object</returns>
		public override string ToString()
		{
			string[] aPrinterString = GetPrinterValueArray();
			// The stored index selects by position; e.g. 2 over "Current", "Factory Default",
			// "Install New" gives "Install New".
			return aPrinterString[this.Value];
		}

		/// <summary>
		///Implements the method fromString(string).
		/// </summary>
		/// <param name="printerValue">The printer value of the object as a string</param>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if the printerValue is not valid
		/// </exception>
		public override void FromString(string printerValue)
		{
			// Printer strings are matched ignoring case first, and display strings must match
			// exactly. With no match, -1 reaches the setter, which rejects it with
			// ArgumentOutOfRangeException because the range starts at 0.
			int index = GetIndex(GetPrinterValueArray(), printerValue, false);

			if (index == -1)
			{
				index = GetIndex(GetPresentationValues(), printerValue, true);
			}
			
			this.Value = index;
		}

		/// <summary>
		///Overloads the method fromString(int).
		/// </summary>
		/// <param name="printerValue">The printer value of the object as an int</param>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if the printerValue is not valid
		/// </exception>
		public virtual void FromString(int printerValue)
		{
			// Uses the base integer path: the number is formatted and parsed back with no name
			// lookup, so 2 sets index 2.
			base.FromString(printerValue.ToString());
		}

		/// <summary>
		///Overrides the virtual description method.
		/// </summary>
		/// <value>The description of the parameter as a string</value>
		public override string Description
		{
			get {return "This property requires a listed value:\n" + string.Join(", ", GetEnumNames()) + " ";}
		}

		/// <summary>
		///Gets the names defined in the inclosed enum.
		/// </summary>
		/// <returns>A string array including all the enum words</returns>
		public string[] GetEnumNames()
		{
			return Enum.GetNames(GetEnumType());
		}

		/// <summary>
		///Gets the values defined in the inclosed enum.
		///All enums has a base value of 0, increasing step 1.
		/// </summary>
		/// <returns>An int array of values </returns>
		public int[] GetEnumValues()
		{
			return (int[])Enum.GetValues(GetEnumType());
		}

		/// <summary>
		///Retreives the value of an enum member in the associated enum.
		/// </summary>
		/// <param name="enumMemberName">The name of the enum member</param>
		/// <returns>The value of the enum member</returns>
		/// <remarks>Returns -1 if the enum member is not found in the enum</remarks>
		public int GetEnumValue(string enumMemberName)
		{
			string[] enumWords = GetEnumNames();
			// Counts positions from MinValue, which is 0, so the result is the member's place in
			// declaration order; e.g. the second name gives 1 and an unknown name gives -1.
			// CompareTo is culture-sensitive.
			int value = MinValue;
			int enumValue = -1;

			foreach (string enumWord in enumWords)
			{
				if (enumWord.CompareTo(enumMemberName) == 0)
				{
					enumValue = value;
					break;
				}
				else
				{
					value ++;
				}
			}

			return enumValue;
		}

		public string[] GetPrinterValues()
		{
			return GetPrinterValueArray();
		}

		public string[] GetPresentationValues()
		{
			return GetPresentationValueArray();
		}

		///Internal method for finding a matching printer expression string.
		///The method searches through the passed array looking for a match, and returns
		///the index of the matching printer expression string.
		public int GetIndex(string[] strArray, string strExpression, bool matchCase)
		{
			int ind = -1; //Not found
			
			for (int i = 0; i < strArray.Length; i++)
			{
				if (matchCase)
				{
					if (strArray[i].Equals(strExpression))
					{
						ind = i;
						break;
					}
				}
				else
				{
					// Both sides are uppercased with the current culture. The first match wins, so
					// duplicate strings resolve to the lower index.
					if (strArray[i].ToUpper().Equals(strExpression.ToUpper()))
					{
						ind = i;
						break;
					}
				}
			}

			return ind;
		}

		public int GetIndex(string[] strArray, string strExpression)
		{
			return GetIndex(strArray, strExpression, true);
		}

		public override bool IsValid (object obj)
		{
			int intvalue = -1;
			// Text is resolved the same way as in FromString. Anything that is neither a string
			// nor an int stays -1 and fails the base range check.
			if (obj is String)
			{
				intvalue = GetIndex(GetPrinterValueArray(), (string)obj, false);
				if (intvalue == -1)
				{
					intvalue = GetIndex(GetPresentationValues(), (string)obj, true);
				}
			}
			else if (obj is Int32)
			{
				intvalue = (int) obj;
			}

			return base.IsValid(intvalue);
		}

		private void ValidateArray()
		{
			string[] strArr = this.GetPrinterValueArray();

			// Compares the array bounds with the enum range, e.g. four names need exactly four
			// printer strings.
			if (!((strArr.GetLowerBound(0) == MinValue) && (strArr.GetUpperBound(0) == MaxValue)))
			{
				throw new System.ApplicationException("Mismatching data between enumeration and internal string array.");
			}
		}
	}
}
