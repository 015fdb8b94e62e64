namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	public abstract partial class EnumeratedParameterBase
	{
		/// <summary>
		/// The enum the base constructor takes. Each subclass declares its own enumedValueList,
		/// which hides this one; a value of it is passed on as its int.
		/// </summary>
		public enum enumedValueList
		{
		}
	}
}
