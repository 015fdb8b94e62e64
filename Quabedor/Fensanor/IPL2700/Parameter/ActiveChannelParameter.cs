// Joined from 038_QuabedorTALRETORIPL1000/src/Parameter/ActiveChannelParameter.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * The active channel kept as plain text, with an empty default and no input pattern.
 */
namespace Quabedor.Fensanor.IPL2700.Parameter
{
	public class ActiveChannelParameter : StringBaseParameter
	{
		public ActiveChannelParameter()
		{
		}
		public ActiveChannelParameter(string expression) : base(expression)
		{
		}
		public override string DefaultValue
		{
			get{return "";}
		}
	
	}
}
