using Quabedor.Fensanor.IPL2700.Parameter;

namespace Quabedor.Fensanor.IPL2700.File
{
	/// <summary>
	/// Parameter which represents the firmware file to be uploaded
	/// </summary>
	public class FirmwareFile : StringBaseParameter
	{
		bool _keepsettings = false;
		
		public FirmwareFile(){}

		public FirmwareFile(string expression) : base(expression){}

		public bool KeepSettings
		{
			get { return _keepsettings; }
			set { _keepsettings = value; }
		}
		
		/// <summary>
		/// Determines if the given context of the parameter is a valid file path of an accesible file
		/// </summary>
		/// <param name="expression">Context to be validated</param>
		/// <returns>True if valid, false if not valid</returns>
		public override bool IsValid(string expression)
		{
			// Only a non-empty path is checked; the empty default always counts as valid.
			if (expression.Length != 0) 
			{
				Quabedor.Fensanor.IPL2700.Shared.HelpMethod h = new Quabedor.Fensanor.IPL2700.Shared.HelpMethod();
				if (h.IsFirmwareFile(expression)) return true;
				return false;
			}
			else 
			{
				// Validating an empty value clears Changed as a side effect, but the setter sets
				// Changed again when the value really changes.
				ResetChangedStatus();
				return true;
			}
		}

		/// <summary>
		/// Returns the default content for the parameter
		/// </summary>
		public override string DefaultValue
		{
			get { return ""; }
		}
	}
}
