/*
 * Holds four trap community names as one comma-separated value, kept in four child parameters that
 * each start as "public". ToString joins the children with ", ". FromString gives one part to each
 * child, then stores the whole text in the base. A change on any child rewrites the combined value
 * from the children.
 */
using System;
using Quabedor.Carnival.IPL1152.Shared;

namespace Quabedor.Carnival.IPL1152.Parameter
{
    /// <summary>
    /// This is the community name  to be included in the event message
    /// Please use the Value property, and ToString() or
    /// FromString(string) methods when you manage this PJL
    /// instruction.
    /// </summary>
	public class TrapCommunityParameter : StringBaseParameter
	{
		public TrapCommunityBaseParameter TrapCommunity1 = new TrapCommunityBaseParameter("public");
		public TrapCommunityBaseParameter TrapCommunity2 = new TrapCommunityBaseParameter("public");
		public TrapCommunityBaseParameter TrapCommunity3 = new TrapCommunityBaseParameter("public");
		public TrapCommunityBaseParameter TrapCommunity4 = new TrapCommunityBaseParameter("public");


		public TrapCommunityParameter() : base()
		{
			init();
		}

		public TrapCommunityParameter(string expression) : base(expression)
		{
			init();
		}

		private void init()
		{
			// Loads the children from the base text before hooking their Change events, so this
			// load calls no Setting_Change.
			this.FromString(base.ToString());
	
			TrapCommunity1.Change += new ParameterEventHandler(Setting_Change);
			TrapCommunity2.Change += new ParameterEventHandler(Setting_Change);
			TrapCommunity3.Change += new ParameterEventHandler(Setting_Change);
			TrapCommunity4.Change += new ParameterEventHandler(Setting_Change);
		}

		private void Setting_Change(object sender, ParameterEventArgs e)
		{
			this.FromString(this.ToString());
		}


		public override string ToString()
		{
			return TrapCommunity1.ToString()+", "+TrapCommunity2.ToString()+", "+TrapCommunity3.ToString()+", "+TrapCommunity4.ToString();
		}

		public override void FromString(string expression)
		{
			// Makes "public, public, public, public" split into four parts with no leading spaces.
			string expr=expression.Replace(", ",",");
			try
			{
				// Fewer than four parts throws ArgumentOutOfRangeException, with earlier children
				// already updated. Parts past the fourth reach only the base text.
				TrapCommunity1.FromString(expr.Split(',')[0]);
				TrapCommunity2.FromString(expr.Split(',')[1]);
				TrapCommunity3.FromString(expr.Split(',')[2]);
				TrapCommunity4.FromString(expr.Split(',')[3]);
				base.FromString(expression);
			}
			catch
			{
				throw new ArgumentOutOfRangeException();
			}
		}

		public override string DefaultValue 
		{
			get 
			{
				// Follows the current children rather than a fixed text.
				return  TrapCommunity1.ToString()+", "+TrapCommunity2.ToString()+", "+TrapCommunity3.ToString()+", "+TrapCommunity4.ToString();
			}
		}
	}
}
