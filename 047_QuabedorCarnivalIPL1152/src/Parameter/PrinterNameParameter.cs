namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the Device name printed on the configuration page. This
    /// is set in the Printer Name field of the IP Configuration Page.
    /// Please use the Value property, and the ToString() or
    /// FromString(string) methods when you manage this PJL instruction.
    /// </summary>
    public class PrinterNameParameter : StringBaseParameter
	{
		public PrinterNameParameter() : base()
		{
		}

		public PrinterNameParameter(string expression) : base(expression)
		{
		}

		public override string DefaultValue
		{
			get
			{
				// Empty until read from or set for the printer.
				return "";
			}
		}
	}
}
