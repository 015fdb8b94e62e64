/*
 * Links form controls to the parameters they edit. Relation is a read-only pair of a Control and
 * an IParameter, and Relations keeps such pairs in insertion order in an ArrayList. A pair can be
 * looked up from either side.
 */
using System.Windows.Forms;
using System.Collections;
using Quabedor.HCD.Core;

namespace Quabedor.HCD.Core.UserInterface
{
	public class Relation
	{
		public readonly Control		Ctl;
		public readonly IParameter	Param;
		public Relation(Control ctl, IParameter param)
		{
			Ctl		= ctl;
			Param	= param;
		}
		public override string ToString()
		{
			return "Control '"+Ctl.Name+"' = "+Ctl.Text+", Param '"+Param.GetType().Name+"' = "+Param.ToString();
		}
	}

	//----------------------------------------------------------------------
	// Each dialog defines a collection of Relations
	//----------------------------------------------------------------------
	public class Relations 
	{
		/// <summary>
		/// Returns the index of the new pair; duplicates are not checked, so one control may appear
		/// in several pairs.
		/// </summary>
		public int Add(Control ctl, IParameter param)
		{
			return _list.Add(new Relation(ctl, param));
		}
		public int Count
		{
			get 
			{
				return _list.Count;
			}
		}
		public void Remove(Relation relation)
		{
			_list.Remove(relation);
		}
		public void Clear()
		{
			_list.Clear();
		}
		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}
		public Relation this[int index] 
		{
			get
			{
				return (Relation) _list[index];
			}
		}
		/// <summary>
		/// Compares by reference and returns the earliest matching pair, or null when none matches.
		/// </summary>
		public Relation Locate(Control ctl)
		{
			Relation rel = null;
			foreach (Relation item in _list)
			{
				if (item.Ctl == ctl)
				{
					rel = item;
					break;
				}
			}
			return rel;
		}
		public Relation Locate(IParameter param)
		{
			Relation rel = null;
			foreach (Relation item in _list)
			{
				if (item.Param == param)
				{
					rel = item;
					break;
				}
			}
			return rel;
		}
		private ArrayList _list		= new ArrayList();
	}
}
