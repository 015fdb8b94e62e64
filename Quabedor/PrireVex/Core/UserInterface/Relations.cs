/*
 * Keeps an ordered list of control–parameter pairs so that either side of a pair can be found from
 * the other. Add appends and returns the new index. Both Locate overloads scan from the start and
 * stop at the first pair whose member is the same object reference.
 */
using System.Windows.Forms;
using System.Collections;

namespace Quabedor.PrireVex.Core.UserInterface
{
	/// <summary>
	/// A list of relations between controls and parameters.
	/// </summary>	
	public class Relations
	{
		private System.Collections.ArrayList _list = new System.Collections.ArrayList();

		public int Add (Control ctl, IParameter param) { return _list.Add(new Relation(ctl,param)); }
		public int Count { get { return _list.Count;} }
		/// <summary>
		/// The element is matched with Relation's default equality, which is reference equality.
		/// </summary>
		public void Remove(Relation relation) { _list.Remove(relation); }
		public void Clear () { _list.Clear(); }
		public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }

		public Relation this[int index] { get {return (Relation)_list[index]; } }

		/// <summary>
		/// Returns null when no pair holds this control.
		/// </summary>
		public Relation Locate(Control ctl)
		{
			Relation relation = null;
			foreach (Relation r in _list)
			{
				if (r.Ctl == ctl) { relation = r; break; }
			}
			return relation;
		}

		public Relation Locate(IParameter param)
		{
			Relation relation = null;
			foreach (Relation r in _list)
			{
				if (r.Param == param) { relation = r; break; }
			}
			return relation;
		}
	}
}
