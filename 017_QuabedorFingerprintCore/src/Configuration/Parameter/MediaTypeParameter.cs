/*
 * Keeps the media type as a five-choice enumerated parameter. The enum numbers 0 to 4 pair with
 * the display strings in the array, and both are passed to EnumeratedParameterBase through the
 * overrides.
 */
using System;
using Config = PriPca.Config;

namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{ 
	public class MediaTypeParameter : EnumeratedParameterBase
	{
		public enum enumedValueList
		{
			MediaType_LABEL_WITH_GAPS = 0,
			MediaType_TICKET_WITH_MARK = 1,
			MediaType_TICKET_WITH_GAPS = 2,
			MediaType_FIX_LENGTH_STRIP = 3,
			MediaType_VAR_LENGTH_STRIP = 4			
		}

		public MediaTypeParameter() : base() { }
		public MediaTypeParameter(int expression) : base(expression) { }
		public MediaTypeParameter(string expression) : base(expression) { }

		protected override Type GetEnumType()
		{
			return typeof(enumedValueList);
		}
        /// <summary>
        /// Index i matches enum value i: for example, 3 is MediaType_FIX_LENGTH_STRIP, shown as
        /// "FIX LENGTH STRIP". These strings contain spaces and brackets, so they must be kept
        /// exactly.
        /// </summary>
        private string[] _printerValues = { "LABEL (w GAPS)", "TICKET (w MARK)", "TICKET (w GAPS)", "FIX LENGTH STRIP", "VAR LENGTH STRIP" };
        protected override string[] GetPrinterValueArray()
        {
            return _printerValues;
        }

		/// <summary>
		/// Defaults to value 0, "LABEL (w GAPS)".
		/// </summary>
		public override int DefaultValue{get {return (int)enumedValueList.MediaType_LABEL_WITH_GAPS;}}
		public override bool Protected{get{return false;}}
		public override bool ReadOnly{get{return false;}}
				
		#region Operators   
		public static implicit operator string(MediaTypeParameter parameter)
		{
			return parameter.ToString();
		}
		#endregion		
	}     
}
