/*
 * Links form controls to printer parameters: Relation pairs one Control with one IParameter, and
 * Relations keeps such pairs in insertion order and finds them from either side.
 */
using System.Windows.Forms;
using Quabedor.Fingerprint.Core;

namespace Quabedor.Fingerprint.Core.UserInterface
{
	public class Relation
	{

		public readonly	Control		Ctl;
		public readonly	IParameter	Param;

		public Relation (Control ctl, IParameter param)
		{
			Ctl = ctl;
			Param = param;

		}

		public override string ToString()
		{
			// Both Ctl and Param are dereferenced, so a relation made with either one null throws
			// here.
			return "Control '"+ Ctl.Name + "' = "+ Ctl.Text +
				", Param '" + Param.GetType().Name + "' = " + Param.ToString()
				;
		}

	}
	public class Relations
	{

		System.Collections.ArrayList	_list = new System.Collections.ArrayList();
		//
		//--==== Methods ==--------------------------------------
		//

		public int Add(Control ctl, IParameter param)
		{
			// Duplicates aren't checked; the returned value is the new pair's index in the list.
			return _list.Add(new Relation(ctl,param));
		}

		//
		//--==== Properties ==--------------------------------------
		//

		public int Count
		{
			get{return _list.Count;}
		}

		public void Remove(Relation relation)
		{
			// Relation doesn't override Equals, so only this exact instance is removed.
			_list.Remove(relation);
		}
		
		public void Clear()
		{
			_list.Clear();
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		public Relation this [int index]
		{
			get { return (Relation)_list[index]; }
		}
		
		//
		//--==== Query Methods ==--------------------------------------
		//

		public Relation Locate(Control ctl)
		{
			Relation relation = null;

			// Compares by reference and stops at the first match, so the earliest added pair wins;
			// null means no match.
			foreach(Relation r in _list)
			{
				if (r.Ctl == ctl)
				{
					relation = r;
					break;
				}
			}

			return relation;
		}
		
		public Relation Locate(IParameter param)
		{
			Relation relation = null;
			
			foreach(Relation r in _list)
			{
				if (r.Param == param)
				{
					relation = r;
					break;
				}
			}

			return relation;
		}

	}
}
