namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is an alias for the printer used for DDNS. The alias can
    /// be blank, primary and secondary names. No spaces are allowed in
    /// any names. If more than one alias attribute is used they must
    /// be separated by periods.
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
    public class AliasParameter : StringBaseParameter
	{
		public AliasParameter(): base()
		{
		}

		public AliasParameter(string expression) : base(expression)
		{
		}

		/// <summary>
		/// Neither the no-spaces rule nor the period separators are checked here.
		/// </summary>
		public override string DefaultValue
		{
			get
			{
				return "";
			}
		}
	}
}
