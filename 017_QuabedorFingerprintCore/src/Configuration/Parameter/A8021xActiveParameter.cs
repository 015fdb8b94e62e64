/*
 * Holds a 0-or-1 setting that defaults to 1 and is marked read-only. Its implicit string
 * conversion yields "0" or "1" through the inherited decimal ToString.
 */
namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>This parameter is used for setting the status of
	/// Active, which enables or disables the 802.1x port authentication on the printer</summary>
	public class A8021xActiveParameter : IntegerParameterBase
	{
	
		/// <summary>
		/// Takes the base default path, so the value starts at 1 with Changed false.
		/// </summary>
		public A8021xActiveParameter()
		{
		}

		public A8021xActiveParameter(int expression)
			:base(expression)
		{
		}
		public A8021xActiveParameter(string expression)
			:base(expression)
		{
		}

		/// <summary>
		/// Overrides the DefaultValue property.
		/// </summary>
		/// <value>Returns 1 (enabled).</value>
		public override int DefaultValue
		{
			get{return 1;}
		}

		
		/// <summary>
		/// Overrides the MinValue property.
		/// </summary>
		/// <value>Returns the lowest possible value for this property, which is always 0.</value>
		public override int MinValue
		{
			get {return 0;}
		}

		/// <summary>
		/// Overrides the MaxValue property.
		/// </summary>
		/// <value>Returns the highest possible value for this property, which is always 1.</value>
		public override int MaxValue
		{
			get {return 1;}
		}
	
		/// <summary>
		/// Overrides the Protected property.
		/// </summary>
		/// <value>False</value>
		public override bool Protected
		{
			get{return false;}
		}
		
		/// <summary>
		/// Overrides the ReadOnly property.
		/// </summary>
		/// <value>True</value>
		public override bool ReadOnly
		{
			get{return true;}
		}

		/// <summary>
		/// Lets the parameter be used wherever a string is expected; a null reference throws.
		/// </summary>
		public static implicit operator string(A8021xActiveParameter properties)
		{
			return properties.ToString();
		}

	}
}
