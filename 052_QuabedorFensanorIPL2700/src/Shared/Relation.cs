// Joined from 038_QuabedorTALRETORIPL1000/src/Shared/Relation.cs (Quabedor.TALRETOR.IPL1000) for the callers of this family.
/*
 * Pairs form controls with device parameters and keeps the pairs in an ordered list that the
 * settings dialog walks to fill controls, hook validation and find the parameter behind an edited
 * control. Lookups are linear scans by reference that return the first match or null.
 */
using System.Windows.Forms;
using System.Collections;

namespace Quabedor.Fensanor.IPL2700.Shared
{
	/// <summary>
	/// Represents a relation between a control and a parameter.
	/// </summary>
	public class Relation
	{
		/// <summary>
		/// Both fields are fixed at construction, so to rebind a control you remove its relation
		/// and add a new one.
		/// </summary>
		readonly public Control Ctl;
		readonly public IParameter Param;

		public Relation(Control ctl, IParameter param)
		{
			Ctl = ctl;
			Param = param;
		}
	}

	/// <summary>
	/// Represents a collection of relations.
	/// </summary>
	public class Relations
	{
		/// <summary>
		/// Insertion order is the order in which the dialog loads controls; duplicate controls or
		/// parameters are not rejected.
		/// </summary>
		ArrayList _list = new ArrayList();

		/// <summary>
		/// Adds a new relation to the collection.
		/// </summary>
		/// <param name="ctl">User Interface element.</param>
		/// <param name="param">Parameter element.</param>
		/// <returns></returns>
		public int Add(Control ctl, IParameter param)
		{
			// Returns the zero-based position in the list, for example 0 for the first relation
			// added.
			return _list.Add(new Relation(ctl,param));
		}

		/// <summary>
		/// Gets the number of relations in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				return _list.Count;
			}
		}


		/// <summary>
		/// Removes a relation from the collection.
		/// </summary>
		/// <param name="relation"></param>
		public void Remove(Relation relation)
		{
			_list.Remove(relation);
		}


		/// <summary>
		/// Removes all relations from the collection.
		/// </summary>
		public void Clear()
		{
			_list.Clear();
		}

		/// <summary>
		/// Returns an enumerator for the collection of relations.
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			// Adding, removing or clearing while this enumerator is in use makes the next step
			// throw, which is why the dialog clears only after its unhook loop.
			return _list.GetEnumerator();	
		}

		/// <summary>
		/// Gets a relation.
		/// </summary>
		public Relation this[int index]
		{
			get
			{
				return (Relation) _list[index];
			}
		}


		/// <summary>
		/// Gets the relation related with a certain control.
		/// </summary>
		/// <param name="ctl">User Interface element.</param>
		/// <returns></returns>
		public Relation Locate(Control ctl)
		{
			Relation ret=null;
			// If one control was added twice, the earlier relation wins; null means the control is
			// unbound, and callers such as SetFactoryDefaultOnOneControl test for it.
			foreach(Relation r in _list)
			{
				if (r.Ctl == ctl)
				{
					ret = r;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Gets the relation related with a certain parameter.
		/// </summary>
		/// <param name="param">Parameter element.</param>
		/// <returns></returns>
		public Relation Locate(IParameter param)
		{
			Relation ret=null;
			foreach(Relation r in _list)
			{
				// Matches the same parameter instance only, not an equal-valued copy.
				if (r.Param == param)
				{
					ret = r;
					break;
				}
			}
			return ret;
		}
	}
}
